/*
 * Carries event data for an action on an output card: the OutputAction value, the data item and
 * its visual card, all fixed at construction. Handled starts false so a handler can mark the
 * action handled.
 */
using System;
using System.ComponentModel;

namespace Telerik.WinControls.UI.AIPrompt
{
    public class OutputItemActionEventArgs : HandledEventArgs
    {
        public OutputItemActionEventArgs(OutputAction action, AIPromptOutputItem outputItem, AIPromptOutputVisualItem visualItem)
            : base(false)
        {
            this.Action = action;
            this.OutputItem = outputItem;
            this.VisualItem = visualItem;
        }

        public OutputAction Action { get; private set; }

        public AIPromptOutputItem OutputItem { get; private set; }

        public virtual AIPromptOutputVisualItem VisualItem { get; private set; }
    }
}
