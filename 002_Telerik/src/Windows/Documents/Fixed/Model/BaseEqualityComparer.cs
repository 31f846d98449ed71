/*
 * Treats two values as equal only when they are the same reference, and hashes each through its
 * own GetHashCode.
 */
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model
{
    internal class BaseEqualityComparer<T> : EqualityComparer<T>
    {
        public override bool Equals(T x, T y)
        {
            return object.ReferenceEquals(x, y);
        }

        public override int GetHashCode(T obj)
        {
            return obj.GetHashCode();
        }
    }
}
