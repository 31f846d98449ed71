/*
 * Holds the selected tab item and the next item in read-only fields, plus a Cancel flag from
 * CancelEventArgs, in the same shape as RadTabbedFormControlItemEventArgs.
 */
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    public class RadTabbedFormControlItemSelectingEventArgs : CancelEventArgs
    {
        public readonly RadTabbedFormControlItem SelectedItem;
        public readonly RadTabbedFormControlItem NextItem;

        public RadTabbedFormControlItemSelectingEventArgs(RadTabbedFormControlItem selectedItem, RadTabbedFormControlItem nextItem)
        {
            this.SelectedItem = selectedItem;
            this.NextItem = nextItem;
        }
    }
}
