/*
 * A control that hosts the banner element, forwards the close-button and round-shape settings to
 * it, and reports a desired size that includes its margins. A close request goes to
 * WatermarkFlyoutManager.Close, and a help request opens a help page through
 * TelerikHelper.ProcessStart.
 */
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using Telerik.WinControls.UI.SplashScreen;

namespace Telerik.WinControls.UI
{
    public class WatermarkBannerOld : RadControl, IWatermarkBanner, IWatermarkControl
    {
        private WatermarkBannerElement bannerElement;

        public WatermarkBannerOld() : base()
        {
            this.BackColor = Color.Transparent;
            this.Margin = new Padding(12);
        }

        /// <summary>
        /// Before the element has been measured, its desired width is 0 and DefaultSize (600x50) is
        /// returned. Otherwise the 12-unit margin on each side is added, so 500x40 becomes 524x64.
        /// </summary>
        public Size GetDesiredSize()
        {
            SizeF desiredSize = this.bannerElement.DesiredSize;
            if (desiredSize.Width == 0)
            {
                return this.DefaultSize;
            }

            desiredSize.Width += this.Margin.Horizontal;
            desiredSize.Height += this.Margin.Vertical;

            return desiredSize.ToSize();
        }

        protected override bool ShouldSerializeProperty(RadProperty property)
        {
            // BackColor is never serialized; the constructor always sets it to Transparent.
            if (property == VisualElement.BackColorProperty)
            {
                return false;
            }

            return base.ShouldSerializeProperty(property);
        }

        protected override Size DefaultSize
        {
            get { return new Size(600, 50); }
        }

        protected override void CreateChildItems(RadElement parent)
        {
            this.bannerElement = new WatermarkBannerElement(this);
            parent.Children.Add(this.bannerElement);
        }

        public bool ShowCloseButton
        {
            get { return this.bannerElement.ShowCloseButton; }
            set { this.bannerElement.ShowCloseButton = value; }
        }

        public bool ApplyRoundShape
        {
            get { return this.bannerElement.ApplyRoundShape; }
            set { this.bannerElement.ApplyRoundShape = value; }
        }

        /// <summary>
        /// An explicit implementation, so it can be reached only through IWatermarkBanner.
        /// </summary>
        void IWatermarkBanner.HelpRequested()
        {
            TelerikHelper.ProcessStart("https://docs.telerik.com/devtools/winforms/licensing/license-key");
        }

        public void Close()
        {
            WatermarkFlyoutManager.Close();
        }

        public void ApplyTheme(WatermarkThemeMode mode)
        {
            if (mode == WatermarkThemeMode.Dark)
            {
                this.ForeColor = Color.Black;
            }
            else
            {
                this.ForeColor = Color.Black;
            }
        }
    }
}
