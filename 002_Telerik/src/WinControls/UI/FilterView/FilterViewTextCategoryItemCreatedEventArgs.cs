using System;
using System.ComponentModel;

namespace Telerik.WinControls.UI.FilterView
{
    /// <summary>
    /// Provides event data for the RadFilterView's TextCategoryItemCreated event.
    /// </summary>
    public class FilterViewTextCategoryItemCreatedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FilterViewTextCategoryItemCreatedEventArgs"/> class.
        /// </summary>
        public FilterViewTextCategoryItemCreatedEventArgs(FilterViewTextCategoryElement category, IFilterViewItem item)
        {
            // Category is fixed when the arguments are created. Item stays settable, so a handler
            // can put a different item in its place.
            this.Category = category;
            this.Item = item;
        }

        /// <summary>
        /// Gets the corresponding <see cref="FilterViewTextCategoryElement"/>.
        /// </summary>
        public FilterViewTextCategoryElement Category { get; private set; }

        /// <summary>
        /// Gets or sets the corresponding <see cref="IFilterViewItem"/>.
        /// </summary>
        public IFilterViewItem Item { get; set; }
    }

    /// <summary>
    /// Obsolete alias of <see cref="FilterViewTextCategoryItemCreatedEventArgs"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Class name has a typo. Use FilterViewTextCategoryItemCreatedEventArgs instead. This class will be removed after R2 2025")]
    public class FitlerViewTextCategoryItemCreatedEventArgs : FilterViewTextCategoryItemCreatedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FitlerViewTextCategoryItemCreatedEventArgs"/> class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public FitlerViewTextCategoryItemCreatedEventArgs(FilterViewTextCategoryElement category, IFilterViewItem item)
            : base(category, item)
        {
        }
    }
}
