/*
 * Strip view item container that uses an OfficeNavigationBarItemLayout for its items. It keeps a
 * typed reference to that layout, read from ItemLayout after the base has created the child
 * elements, and exposes it internally as OfficeNavBarItemLayout.
 */
namespace Telerik.WinControls.UI.OfficeNavigationBar
{
    public class OfficeNavigationBarItemContainer : StripViewItemContainer
    {
        private OfficeNavigationBarItemLayout officeNavBarItemLayout;

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.officeNavBarItemLayout = this.ItemLayout as OfficeNavigationBarItemLayout;
        }

        protected override StripViewItemLayout CrateItemsLayout()
        {
            return new OfficeNavigationBarItemLayout();
        }

        internal OfficeNavigationBarItemLayout OfficeNavBarItemLayout
        {
            get
            {
                return this.officeNavBarItemLayout;
            }
        }
    }
}
