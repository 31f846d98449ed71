/*
 * Names one tab item and the ItemsChangeOperation applied to it, in read-only fields set once by
 * the constructor; it has no Cancel flag.
 */
using System;

namespace Telerik.WinControls.UI
{
    public class RadTabbedFormControlItemsChangedEventArgs : EventArgs
    {
        public readonly RadTabbedFormControlItem ChangedItem;
        public readonly ItemsChangeOperation Operation;

        public RadTabbedFormControlItemsChangedEventArgs(RadTabbedFormControlItem changedItem, ItemsChangeOperation operation)
        {
            this.ChangedItem = changedItem;
            this.Operation = operation;
        }
    }
}
