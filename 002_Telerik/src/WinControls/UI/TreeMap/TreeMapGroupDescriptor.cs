using System.ComponentModel;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI.TreeMap
{
    /// <summary>
    /// Represents a group descriptor that is used to group the data item of a tree map.
    /// </summary>
    public class TreeMapGroupDescriptor : GroupDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMapGroupDescriptor"/> class.
        /// </summary>
        /// <param name="propertyName">Name of the property by which the data items will be grouped.</param>
        public TreeMapGroupDescriptor(string propertyName)
        {
            // Grouping uses a single property, and the groups are ordered ascending by its value.
            // The name is passed on unchecked, so any mistake only shows once the data is grouped.
            SortDescriptor sortDescriptor = new SortDescriptor(propertyName, ListSortDirection.Ascending);
            this.GroupNames.Add(sortDescriptor);
        }
    }
}
