/*
 * Supplies the navigation view's scroll metrics to the shared scroll pattern base class. Only
 * vertical scrolling exists, through the item container's scroll bar. The vertical view size is
 * estimated as a percentage from the container height and the first page item's height.
 */
namespace Telerik.WinControls.UIAutomation.NavigationView
{
    using Telerik.WinControls.UI;

    internal class RadNavigationViewScrollProvider : BaseUIAutomationScrollPatternProvider
    {
        private readonly RadNavigationViewUIAutomationProvider ownerProvider;

        public RadNavigationViewScrollProvider(RadNavigationViewUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        public override RadScrollBarElement HorizontalScrollbar
        {
            get
            {
                return null;
            }
        }

        public override RadScrollBarElement VerticalScrollbar
        {
            get
            {
                return ((NavigationViewItemContainer)this.ownerProvider.Owner.NavigationViewElement.ItemContainer).ScrollBar;
            }
        }

        public override double HorizontalViewSize
        {
            get
            {
                return 100;
            }
        }

        public override double VerticalViewSize
        {
            get
            {
                if (this.VerticalScrollbar.IsElementVisible && this.ownerProvider.Owner.Pages.Count > 0)
                {
                    var visiblePartHeight = this.ownerProvider.Owner.NavigationViewElement.ItemContainer.BoundingRectangle.Height * 100;
                    var itemCount = this.ownerProvider.Owner.Pages.Count;
                    var itemHeight = this.ownerProvider.Owner.Pages[0].Item.BoundingRectangle.Height;

                    // Example: a 300-pixel container with 10 pages of 60-pixel items gives
                    // 300*100/(10*60) = 50, so half the list is visible. A zero item height falls
                    // back to 100, as does a hidden scroll bar or an empty page list.
                    return itemHeight > 0 ? (double)visiblePartHeight / (itemCount * itemHeight) : 100;
                }

                return 100;
            }
        }
    }
}
