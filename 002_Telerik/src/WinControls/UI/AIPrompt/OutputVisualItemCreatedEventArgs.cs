/*
 * Carries event data for a newly created output card and its data item; OutputItem is fixed, while
 * VisualItem has a public setter so a handler can assign a different card.
 */
using System;

namespace Telerik.WinControls.UI.AIPrompt
{
    public class OutputVisualItemCreatedEventArgs : EventArgs
    {
        public OutputVisualItemCreatedEventArgs(AIPromptOutputItem outputItem, AIPromptOutputVisualItem visualItem)
        {
            this.OutputItem = outputItem;
            this.VisualItem = visualItem;
        }

        public AIPromptOutputItem OutputItem { get; private set; }

        public virtual AIPromptOutputVisualItem VisualItem { get; set; }
    }
}
