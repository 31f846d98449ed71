/*
 * A menu item that records which filter category it belongs to. The category can be set only
 * within the assembly, and the item is themed as a plain RadMenuItem.
 */
using System.ComponentModel;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI.FilterView
{
    public class FilterViewMenuItem : RadMenuItem
    {
        public FilterViewMenuItem(string text):base(text)
        {
        }

        public IFilterViewCategory Category
        {
            get;
            internal set;
        }
        
        protected override System.Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadMenuItem);
            }
        }
    }
}
