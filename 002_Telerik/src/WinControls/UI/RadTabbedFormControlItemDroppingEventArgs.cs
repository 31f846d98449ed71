/*
 * Carries the tab item being dragged and the item it is dropped onto, plus the Cancel flag
 * inherited from CancelEventArgs that a handler can set.
 */
namespace Telerik.WinControls.UI
{
    using System.ComponentModel;
    public class RadTabbedFormControlItemDroppingEventArgs : CancelEventArgs
    {
        private RadTabbedFormControlItem draggedItem;
        private RadTabbedFormControlItem targetItem;

        /// <summary>
        /// Both references are stored as given, with no null check, so either property can return
        /// null; neither can change after construction.
        /// </summary>
        public RadTabbedFormControlItemDroppingEventArgs(RadTabbedFormControlItem draggedItem, RadTabbedFormControlItem targetItem)
        {
            this.draggedItem = draggedItem;
            this.targetItem = targetItem;
        }

        public RadTabbedFormControlItem DraggedItem
        {
            get
            {
                return this.draggedItem;
            }
        }

        public RadTabbedFormControlItem TargetItem
        {
            get
            {
                return this.targetItem;
            }
        }
    }
}
