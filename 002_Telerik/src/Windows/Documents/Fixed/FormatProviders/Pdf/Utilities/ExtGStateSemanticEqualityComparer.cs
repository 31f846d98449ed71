/*
 * Compares ExtGState values with SemanticEquals and hashes them with GetSemanticHashCode, so
 * hashed collections using this comparer treat states with matching semantic content as one key.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities
{
    using System.Collections.Generic;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Data;

    internal class ExtGStateSemanticEqualityComparer : EqualityComparer<ExtGState>
    {
        public override bool Equals(ExtGState x, ExtGState y)
        {
            return x.SemanticEquals(y);
        }

        public override int GetHashCode(ExtGState obj)
        {
            return obj.GetSemanticHashCode();
        }
    }
}
