using System;
using System.ComponentModel;

namespace Telerik.WinControls.UI.FilterView
{
    /// <summary>
    /// CategoryCreated event arguments.
    /// </summary>
    public class FilterViewCategoryCreatedEventArgs : EventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterViewCategoryCreatedEventArgs"/> class.
        /// </summary>
        public FilterViewCategoryCreatedEventArgs(BaseFilterViewCategoryElement category)
        {
            // The category is fixed when the event is created; only this class can change it
            // afterward.
            this.Category = category;
        }

        /// <summary>
        /// Gets the category item.
        /// </summary>
        /// <returns>The category item</returns>
        public BaseFilterViewCategoryElement Category
        {
            get;
            private set;
        }

        #endregion
    }
}
