/*
 * Defines the toolbar item labeled "Ask AI" whose view is an AIPromptInputView named
 * "AIPromptInputView"; the base class creates the tab and the view lazily through these overrides.
 */
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI.AIPrompt
{
    public class RadAIPromptInputItem : RadAIPromptItem
    {
        public RadAIPromptInputItem()
        {
            this.ItemText = "Ask AI";
            this.ItemSvgImage = RadSvgImage.FromByteArray(Properties.al.input_view_icon_svg);
        }

        protected override AIPromptToolbarItem CreateToolbarItem()
        {
            return new AIPromptToolbarItem(this);
        }

        protected override AIPromptViewBase CreateView()
        {
            AIPromptInputView view = new AIPromptInputView();
            view.Name = "AIPromptInputView";

            return view;
        }
    }
}
