/*
 * Holds the previously selected and the newly selected tab items in read-only fields; it derives
 * from plain EventArgs, so it has no Cancel flag.
 */
using System;

namespace Telerik.WinControls.UI
{
    public class RadTabbedFormControlItemSelectedEventArgs : EventArgs
    {
        public readonly RadTabbedFormControlItem PreviousItem;
        public readonly RadTabbedFormControlItem SelectedItem;

        /// <summary>
        /// The previous item comes first in the argument order.
        /// </summary>
        public RadTabbedFormControlItemSelectedEventArgs(RadTabbedFormControlItem previousItem, RadTabbedFormControlItem selectedItem)
        {
            this.PreviousItem = previousItem;
            this.SelectedItem = selectedItem;
        }
    }
}
