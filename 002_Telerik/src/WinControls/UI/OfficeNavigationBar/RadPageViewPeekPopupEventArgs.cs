/*
 * Cancelable event data for a page's peek popup. It exposes the popup callout and, through the
 * page, the page's item and its peek popup content. Setting PeekPopupContent writes straight to
 * the page.
 */
using System.Windows.Forms;

namespace Telerik.WinControls.UI.OfficeNavigationBar
{
    public class RadPageViewPeekPopupEventArgs : RadPageViewCancelEventArgs
    {
        public RadPageViewPeekPopupEventArgs(RadPageViewPage page, RadCallout peekPopup)
            : base(page)
        {
            this.PeekPopup = peekPopup;
        }

        public RadPageViewItem Item
        {
            get
            {
                return this.Page.Item;
            }
        }

        public Control PeekPopupContent
        {
            get
            {
                return this.Page.PeekPopupContent;
            }
            set
            {
                this.Page.PeekPopupContent = value;
            }
        }

        public RadCallout PeekPopup
        {
            get;
            private set;
        }
    }
}
