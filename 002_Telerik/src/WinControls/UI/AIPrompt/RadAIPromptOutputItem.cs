/*
 * Defines the toolbar item labeled "Output" whose view is an AIPromptOutputView named
 * "AIPromptOutputView", built on first request by the base class's GetView.
 */
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI.AIPrompt
{
    public class RadAIPromptOutputItem : RadAIPromptItem
    {
        public RadAIPromptOutputItem()
        {
            this.ItemText = "Output";
            this.ItemSvgImage = RadSvgImage.FromByteArray(Properties.al.output_view_icon_svg);
        }

        protected override AIPromptToolbarItem CreateToolbarItem()
        {
            return new AIPromptToolbarItem(this);
        }

        protected override AIPromptViewBase CreateView()
        {
            AIPromptOutputView view = new AIPromptOutputView();
            view.Name = "AIPromptOutputView";

            return view;
        }
    }
}
