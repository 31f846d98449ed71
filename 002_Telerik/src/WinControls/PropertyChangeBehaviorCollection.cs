using System.Collections.Generic;
using System.Windows;

namespace Telerik.WinControls
{
    /// <summary>
    /// Represents a list of <see cref="PropertyChangeBehavior"/> instances.
    /// </summary>
    public class PropertyChangeBehaviorCollection : List<PropertyChangeBehavior>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangeBehaviorCollection"/> class.
        /// </summary>
        public PropertyChangeBehaviorCollection()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangeBehaviorCollection"/> class that is empty and has the specified initial capacity.
        /// </summary>
        /// <param name="capacity">The number of elements that the new list can initially store.</param>
        public PropertyChangeBehaviorCollection(int capacity)
            : base(capacity)
        {
        }
    }
}
