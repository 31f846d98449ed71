/*
 * Shows a solid amber strip holding a warning link label, a help button and a close button, sized
 * and placed by hand. WatermarkBanner is the hosting control. It builds a single
 * WatermarkBannerElement in CreateChildItems and forwards to it the close-button flag, the round
 * shape, runtime message updates and help requests. The element first reserves room for the close
 * button. It shows the help button, with a tooltip, only when the label text no longer fits. Its
 * close button calls back through IWatermarkBanner.Close, which asks WatermarkFlyoutManager to
 * close.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.Licensing.Status;
using Telerik.WinControls.UI.Properties;

namespace Telerik.WinControls.UI.SplashScreen
{
    public class WatermarkBanner : RadControl, IWatermarkBanner, IWatermarkControl
    {
        /// <summary>
        /// Assigned only in CreateChildItems; every forwarding member below dereferences it without
        /// a null check, so they need the element tree to exist.
        /// </summary>
        private WatermarkBannerElement bannerElement;

        /// <summary>
        /// Initializes a new instance of the WatermarkBanner class.
        /// </summary>
        public WatermarkBanner()
        {
            // A transparent control background leaves the element's own fill, and its rounded
            // corners when ApplyRoundShape is set, as the only visible paint.
            this.BackColor = Color.Transparent;
            // GetDesiredSize adds this margin to the measured element size, so 12 per side adds 24
            // to both width and height.
            this.Margin = new Padding(12);
        }

        public void Update(IRuntimeMessage runtimeMessage)
        {
            this.bannerElement.Update(runtimeMessage);
        }

        /// <summary>
        /// Returns the element's last measured size plus the control margin. If the element has
        /// never been measured (width 0), it loads the element tree and measures against 2000 x 50
        /// so the label can report its natural width. If the width is still 0, it falls back to
        /// DefaultSize. Example: a measured element of 420 x 40 with the default margin gives 444 x
        /// 64.
        /// </summary>
        public Size GetDesiredSize()
        {
            SizeF size = this.bannerElement.DesiredSize;

            if (size.Width == 0)
            {
                this.LoadElementTree();
                this.bannerElement.Measure(new SizeF(2000, 50));
                size = this.bannerElement.DesiredSize;

                if (size.Width == 0)
                {
                    // This fallback returns 600 x 50 with no margin added, unlike the measured
                    // path.
                    return this.DefaultSize;
                }
            }

            size.Width = size.Width + this.Margin.Horizontal;
            size.Height = size.Height + this.Margin.Vertical;

            return size.ToSize();
        }

        /// <summary>
        /// BackColor is kept out of designer serialization, so the Transparent value set in the
        /// constructor is not written into designer code.
        /// </summary>
        protected override bool ShouldSerializeProperty(RadProperty property)
        {
            if (property == VisualElement.BackColorProperty)
            {
                return false;
            }

            return base.ShouldSerializeProperty(property);
        }

        /// <summary>
        /// Gets the default size of the control.
        /// </summary>
        /// <value>The default size.</value>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(600, 50);
            }
        }

        /// <summary>
        /// Creates the child items.
        /// </summary>
        protected override void CreateChildItems(RadElement parent)
        {
            // The control passes itself as the IWatermarkBanner, so the element's close button can
            // route back to Close.
            this.bannerElement = new WatermarkBannerElement(this);
            parent.Children.Add(this.bannerElement);
        }

        public bool ShowCloseButton
        {
            get
            {
                return this.bannerElement.ShowCloseButton;
            }
            set
            {
                this.bannerElement.ShowCloseButton = value;
            }
        }

        public bool ApplyRoundShape
        {
            get
            {
                return this.bannerElement.ApplyRoundShape;
            }
            set
            {
                this.bannerElement.ApplyRoundShape = value;
            }
        }

        /// <summary>
        /// Help from the interface opens the same link as clicking the element's help button.
        /// </summary>
        void IWatermarkBanner.HelpRequested()
        {
            this.bannerElement.LinkLabelElement.OpenLink();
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

    /// <summary>
    /// Places the link label on the left and two 24 x 24 buttons on the right, inside 8 pixels of
    /// padding. MeasureOverride and ArrangeOverride apply the same fit test, so room for the help
    /// button is reserved only when it is shown.
    /// </summary>
    public class WatermarkBannerElement : LightVisualElement
    {
        /// <summary>
        /// Used only by the close button handler, to ask the host to close.
        /// </summary>
        private IWatermarkBanner watermarkBanner;
        private WatermarkLinkLabelElement linkLabelElement;
        private LightVisualButtonElement infoButton;
        private LightVisualButtonElement closeButton;
        /// <summary>
        /// Gap in pixels after each button. It is subtracted in both measure and arrange, so the
        /// two passes agree on the remaining width.
        /// </summary>
        private int spacing = 3;

        public WatermarkBannerElement(IWatermarkBanner watermarkBanner)
        {
            this.watermarkBanner = watermarkBanner;
        }

        /// <summary>
        /// Text drawing is off because the Text property is forwarded to the link label child,
        /// which does its own drawing.
        /// </summary>
        protected override void InitializeFields()
        {
            this.DrawText = false;
            this.DrawBorder = false;
            this.DrawFill = true;
            this.BackColor = Color.FromArgb(255, 192, 0);
            this.ForeColor = Color.Black;
            this.GradientStyle = GradientStyles.Solid;
            this.Padding = new Padding(8);

            base.InitializeFields();
        }

        protected override void CreateChildElements()
        {
            // Ellipsis, clipping and horizontal stretch let the label shrink into whatever width
            // the buttons leave, rather than push them out.
            this.linkLabelElement = new WatermarkLinkLabelElement(true);
            this.linkLabelElement.MinSize = new Size(0, 24);
            this.linkLabelElement.TextAlignment = ContentAlignment.MiddleLeft;
            this.linkLabelElement.AutoEllipsis = true;
            this.linkLabelElement.StretchHorizontally = true;
            this.linkLabelElement.ForeColor = Color.Black;
            this.linkLabelElement.ClipText = true;
            this.linkLabelElement.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.linkLabelElement.SvgImage = RadSvgImage.FromByteArray(Resources.warning_svg);
            this.linkLabelElement.ImageAlignment = ContentAlignment.MiddleLeft;
            // Adds a 5 pixel gap to the left of the warning icon drawn before the text.
            this.linkLabelElement.Layout.LeftPart.Padding = new Padding(5, 0, 0, 0);
            this.Children.Add(this.linkLabelElement);

            // Its visibility and position are decided in ArrangeOverride, depending on whether the
            // label text fits.
            this.infoButton = new LightVisualButtonElement();
            this.infoButton.SvgImage = RadSvgImage.FromByteArray(Resources.question_svg);
            this.infoButton.StretchHorizontally = false;
            this.infoButton.MinSize = new Size(24, 24);
            this.infoButton.Click += InfoButton_Click;
            this.Children.Add(this.infoButton);
            this.ApplyButtonStyles(this.infoButton);

            this.closeButton = new LightVisualButtonElement();
            this.closeButton.SvgImage = RadSvgImage.FromByteArray(Resources.close_svg);
            this.closeButton.StretchHorizontally = false;
            this.closeButton.MinSize = new Size(24, 24);
            this.closeButton.Click += CloseButton_Click;
            this.Children.Add(this.closeButton);
            this.ApplyButtonStyles(this.closeButton);

            base.CreateChildElements();
        }

        /// <summary>
        /// Gives a button a 4 pixel rounded shape that is transparent at rest. Hover draws black at
        /// alpha 18 and pressing draws alpha 26, which darkens whatever banner color lies beneath.
        /// </summary>
        private void ApplyButtonStyles(LightVisualButtonElement button)
        {
            button.Shape = new RoundRectShape(4);
            button.SmoothingMode = SmoothingMode.HighQuality;

            button.DrawBorder = false;
            button.DrawFill = true;
            button.GradientStyle = GradientStyles.Solid;
            button.SetDefaultValueOverride(VisualElement.BackColorProperty, Color.Transparent);

            button.SetThemeValueOverride(VisualElement.BackColorProperty, Color.Transparent, "");
            button.SetThemeValueOverride(VisualElement.BackColorProperty, Color.FromArgb(18, Color.Black), "MouseOver");
            button.SetThemeValueOverride(VisualElement.BackColorProperty, Color.FromArgb(26, Color.Black), "MouseDown");
        }

        public WatermarkLinkLabelElement LinkLabelElement
        {
            get
            {
                return this.linkLabelElement;
            }
        }

        public bool ShowCloseButton
        {
            get
            {
                // Collapsed is treated as hidden here, so this getter only reports Visible.
                return this.closeButton.Visibility == ElementVisibility.Visible;
            }
            set
            {
                this.closeButton.Visibility = value ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Reads as true whenever any shape is set. The setter applies a 6 pixel rounded rectangle
        /// with high-quality smoothing, or clears both settings.
        /// </summary>
        public bool ApplyRoundShape
        {
            get
            {
                return this.Shape != null;
            }
            set
            {
                if (value)
                {
                    this.Shape = new RoundRectShape(6);
                    this.SmoothingMode = SmoothingMode.HighQuality;
                }
                else
                {
                    this.Shape = null;
                    this.SmoothingMode = SmoothingMode.Default;
                }
            }
        }

        public override string Text
        {
            get
            {
                return this.linkLabelElement.Text;
            }
            set
            {
                this.linkLabelElement.Text = value;
            }
        }

        private void InfoButton_Click(object sender, EventArgs e)
        {
            this.linkLabelElement.OpenLink();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.watermarkBanner.Close();
        }

        /// <summary>
        /// Width is built from left to right as offset + (close + spacing) + (help + spacing when
        /// needed) + label. Example: 600 available with a horizontal offset of 16 leaves 584. The
        /// close button (24 + 3) leaves 557. If the label wants 700, that is more than 557, so the
        /// help button takes 27 more and the label is measured again against 530.
        /// </summary>
        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            SizeF size = SizeF.Empty;
            Padding offset = this.GetClientOffset(this.DrawBorder);
            size.Width = size.Width + offset.Horizontal;
            SizeF availbleSize = new SizeF(availableSize.Width - offset.Horizontal, availableSize.Height - offset.Vertical);

            this.closeButton.Measure(availbleSize);
            availbleSize.Width = availbleSize.Width - (this.closeButton.DesiredSize.Width + spacing);
            size.Width = size.Width + (this.closeButton.DesiredSize.Width + spacing);

            this.infoButton.Measure(availbleSize);
            this.linkLabelElement.Measure(availbleSize);

            // The same comparison decides, in ArrangeOverride, whether the help button is shown.
            if (this.linkLabelElement.ElementsDesiredSize.Width > availbleSize.Width)
            {
                availbleSize.Width = availbleSize.Width - (this.infoButton.DesiredSize.Width + spacing);
                size.Width = size.Width + (this.infoButton.DesiredSize.Width + spacing);
                this.linkLabelElement.Measure(availbleSize);
            }

            size.Width = size.Width + this.linkLabelElement.DesiredSize.Width;
            // Height follows the taller of the close button and the label. The help button is left
            // out; its minimum size is the same 24 as the close button's.
            size.Height = this.GetMax(this.closeButton.DesiredSize.Height, this.linkLabelElement.DesiredSize.Height) + offset.Vertical;

            return size;
        }

        /// <summary>
        /// Starts at 0, so an empty array or all-negative values yield 0.
        /// </summary>
        private float GetMax(params float[] nums)
        {
            float max = 0;

            foreach (float num in nums)
            {
                if (num > max)
                {
                    max = num;
                }
            }

            return max;
        }

        /// <summary>
        /// The close button sits at the right edge of the client rectangle. The help button is
        /// placed just left of it, and the label gets whatever width remains on the left. Each
        /// child is centered vertically.
        /// </summary>
        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF clientRect = this.GetClientRectangle(this.DrawBorder, finalSize);
            var remainingWidth = clientRect.Width;

            var closerButtonRect = new RectangleF(clientRect.Right - this.closeButton.DesiredSize.Width, clientRect.Y, this.closeButton.DesiredSize.Width, this.closeButton.DesiredSize.Height);
            // Centers vertically. Example: client height 34 and button height 24 give an offset of
            // (34 - 24) / 2 = 5.
            closerButtonRect.Y = clientRect.Y + (clientRect.Height - closerButtonRect.Height) / 2;
            this.closeButton.Arrange(closerButtonRect);
            remainingWidth = remainingWidth - (closerButtonRect.Width + spacing);

            if (remainingWidth < this.linkLabelElement.ElementsDesiredSize.Width)
            {
                // When the text overflows, the tooltip carries the label's action message, so the
                // clipped text can still be read.
                this.ToolTipText = this.linkLabelElement.ActionMessage;
                this.infoButton.Visibility = ElementVisibility.Visible;

                var infoRect = new RectangleF(closerButtonRect.Left - this.infoButton.DesiredSize.Width - spacing, clientRect.Y, this.infoButton.DesiredSize.Width, infoButton.DesiredSize.Height);
                infoRect.Y = clientRect.Y + (clientRect.Height - infoRect.Height) / 2;
                this.infoButton.Arrange(infoRect);
                remainingWidth = remainingWidth - (infoRect.Width + spacing);
            }
            else
            {
                this.ToolTipText = string.Empty;
                this.infoButton.Visibility = ElementVisibility.Hidden;
                // The hidden help button is also arranged to an empty rectangle, so it keeps no
                // stale bounds from an earlier wider layout.
                this.infoButton.Arrange(RectangleF.Empty);
            }

            // This happens when the banner is narrower than its buttons. The label then gets an
            // empty rectangle instead of one with a negative width.
            if (remainingWidth <= 0)
            {
                this.linkLabelElement.Arrange(RectangleF.Empty);
            }
            else
            {
                var labelRect = new RectangleF(clientRect.X, clientRect.Y, remainingWidth, this.linkLabelElement.ElementsDesiredSize.Height);
                labelRect.Y = clientRect.Y + (clientRect.Height - labelRect.Height) / 2;
                this.linkLabelElement.Arrange(labelRect);
            }

            return finalSize;
        }

        /// <summary>
        /// Passes the message to the link label, which owns the displayed text and the link.
        /// </summary>
        internal void Update(IRuntimeMessage runtimeMessage)
        {
            this.linkLabelElement.Update(runtimeMessage);
        }
    }
}
