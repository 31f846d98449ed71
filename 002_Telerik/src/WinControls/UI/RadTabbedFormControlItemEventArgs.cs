/*
 * Holds the currently selected tab item and the next item in read-only public fields, plus a
 * Cancel flag inherited from CancelEventArgs.
 */
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    public class RadTabbedFormControlItemEventArgs : CancelEventArgs
    {
        public readonly RadTabbedFormControlItem SelectedItem;
        public readonly RadTabbedFormControlItem NextItem;

        public RadTabbedFormControlItemEventArgs(RadTabbedFormControlItem selectedItem, RadTabbedFormControlItem nextItem)
        {
            this.SelectedItem = selectedItem;
            this.NextItem = nextItem;
        }
    }
}
