/*
 * Defines a toolbar item with empty text, so its tab shows only its SVG icon; its view is an
 * AIPromptMoreActionsView named "AIPromptMoreActionsView".
 */
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI.AIPrompt
{
    public class RadAIPromptMoreActionsItem : RadAIPromptItem
    {
        public RadAIPromptMoreActionsItem()
        {
            this.ItemText = string.Empty;
            this.ItemSvgImage = RadSvgImage.FromByteArray(Properties.al.commands_view_icon_svg);
        }

        protected override AIPromptToolbarItem CreateToolbarItem()
        {
            return new AIPromptToolbarItem(this);
        }

        protected override AIPromptViewBase CreateView()
        {
            AIPromptMoreActionsView view = new AIPromptMoreActionsView();
            view.Name = "AIPromptMoreActionsView";

            return view;
        }
    }
}
