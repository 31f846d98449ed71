/*
 * Menu item standing for a page view item; its text is taken from the item once, at construction.
 * ThemeEffectiveType reports RadMenuItem, so theming treats it as a plain menu item.
 */
using System;

namespace Telerik.WinControls.UI.PageView
{
    /// <summary>
    /// PageView control related RadMenuItem
    /// </summary>
    public class RadPageViewMenuItem : RadMenuItem
    {
        private RadPageViewItem pageViewItem;

        /// <summary>
        /// item must not be null, because item.Text is read in the base constructor call.
        /// </summary>
        public RadPageViewMenuItem(RadPageViewItem item)
            : base(item.Text)
        {
            this.pageViewItem = item;
        }

        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadMenuItem);
            }
        }

        public RadPageViewItem PageViewItem
        {
            get
            {
                return this.pageViewItem;
            }
        }
    }
}
