// Stands in for the filter view event arguments of Telerik UI for WinForms (they carry the fragments' category
// elements, so they are compiled with the fragments library).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI.FilterView
{
    public partial class FilterChangedEventArgs : EventArgs
    {
        public FilterChangedEventArgs(BaseFilterViewCategoryElement category, FilterDescriptor filter)
        {
            this.Category = category;
            this.Filter = filter;
        }
        public BaseFilterViewCategoryElement Category { get; private set; }
        public FilterDescriptor Filter { get; private set; }
    }

    public partial class FilterViewCategoryCreatingEventArgs : CancelEventArgs
    {
        public FilterViewCategoryCreatingEventArgs(BaseFilterViewCategoryElement category, ICollection<object> values)
        {
            this.Category = category;
            this.Values = values;
        }
        public BaseFilterViewCategoryElement Category { get; set; }
        public ICollection<object> Values { get; private set; }
    }
}
