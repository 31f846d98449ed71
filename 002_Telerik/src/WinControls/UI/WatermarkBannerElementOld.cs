/*
 * A banner element laid out as one horizontal strip: a message with a warning icon on the left,
 * and two round-cornered icon buttons on the right, info and then close. Button clicks are
 * forwarded to the IWatermarkBanner given to the constructor. Measuring reserves the close and
 * info button widths before the text gets what is left. Arranging pins the buttons to the right
 * edge, drops the info button when it has no room, and puts the full message in the tooltip when
 * the text is cut.
 */
using System.Drawing;
using System.Windows.Forms;
using SvgImage = Telerik.WinControls.RadSvgImage;
using System.Drawing.Drawing2D;
using System;
using Telerik.WinControls.UI.SplashScreen;

namespace Telerik.WinControls.UI
{
    internal class WatermarkBannerElementOld : LightVisualElement
    {
        /// <summary>
        /// Receiver of HelpRequested from the info button and of Close from the close button.
        /// </summary>
        private IWatermarkBanner watermarkBanner;
        private LightVisualElement text;
        private LightVisualButtonElement infoButton;
        private LightVisualButtonElement closeButton;

        /// <summary>
        /// Gap placed between neighbouring children, used the same way when measuring and when
        /// arranging.
        /// </summary>
        private int spacing = 3;

        public WatermarkBannerElementOld(IWatermarkBanner watermarkBanner)
        {
            this.watermarkBanner = watermarkBanner;
        }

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
            this.text = new LightVisualElement();
            this.text.MinSize = new Size(0, 24);
            this.text.Text = " No license found for Telerik UI for WinForms. Learn how to activate your license.";
            this.text.TextAlignment = ContentAlignment.BottomLeft;
            this.text.Font = new Font(ThemeResolutionService.GetCustomFont("Roboto"), 10.5f);
            this.text.AutoEllipsis = true;
            this.text.StretchHorizontally = true;
            this.text.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.text.SvgImage = SvgImage.FromByteArray(Telerik.WinControls.UI.Properties.ResourcesSvg.warning_svg);
            this.text.ImageAlignment = ContentAlignment.MiddleLeft;
            // Puts 5 units between the warning icon and the message.
            this.text.Layout.LeftPart.Padding = new Padding(5, 0, 0, 0);
            this.Children.Add(this.text);

            this.infoButton = new LightVisualButtonElement();
            this.infoButton.SvgImage = SvgImage.FromByteArray(Telerik.WinControls.UI.Properties.ResourcesSvg.question_svg);
            this.infoButton.StretchHorizontally = false;
            this.infoButton.MinSize = new Size(24, 24);
            this.infoButton.Click += this.InfoButton_Click;
            this.Children.Add(this.infoButton);
            ApplyButtonStyles(this.infoButton);

            this.closeButton = new LightVisualButtonElement();
            this.closeButton.SvgImage = SvgImage.FromByteArray(Telerik.WinControls.UI.Properties.ResourcesSvg.close_svg);
            this.closeButton.StretchHorizontally = false;
            this.closeButton.MinSize = new Size(24, 24);
            this.closeButton.Click += this.CloseButton_Click;
            this.Children.Add(this.closeButton);
            ApplyButtonStyles(this.closeButton);

            base.CreateChildElements();
        }

        private void ApplyButtonStyles(LightVisualButtonElement button)
        {
            button.Shape = new RoundRectShape(4);
            button.SmoothingMode = SmoothingMode.HighQuality;
            button.DrawBorder = false;

            button.DrawFill = true;
            button.GradientStyle = GradientStyles.Solid;

            // Transparent by default and in the theme's normal state. Black tints of alpha 18 on
            // MouseOver and 26 on MouseDown mean that only hover and press show a fill.
            button.SetDefaultValueOverride(VisualElement.BackColorProperty, Color.Transparent);

            button.SetThemeValueOverride(VisualElement.BackColorProperty, Color.Transparent, "");
            button.SetThemeValueOverride(VisualElement.BackColorProperty, Color.FromArgb(18, Color.Black), "MouseOver");
            button.SetThemeValueOverride(VisualElement.BackColorProperty, Color.FromArgb(26, Color.Black), "MouseDown");
        }

        public bool ShowCloseButton
        {
            get { return this.closeButton.Visibility == ElementVisibility.Visible; }
            set { this.closeButton.Visibility = value ? ElementVisibility.Visible : ElementVisibility.Collapsed; }
        }

        public bool ApplyRoundShape
        {
            // Reports any Shape, so a shape assigned elsewhere also reads as true. Setting false
            // removes the shape and restores default smoothing.
            get { return this.Shape != null; }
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

        private void InfoButton_Click(object sender, EventArgs e)
        {
            this.watermarkBanner.HelpRequested();
        }


        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.watermarkBanner.Close();
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            // The width budget starts as the available size minus the client offset, where the
            // offset depends on DrawBorder.
            Padding clientOffset = this.GetClientOffset(this.DrawBorder);
            SizeF size = new SizeF(availableSize.Width - clientOffset.Horizontal, availableSize.Height - clientOffset.Vertical);

            this.closeButton.Measure(size);
            // Each button's width plus one spacing comes off the budget before the next child is
            // measured, so the text sees only the rest. For example, 400 minus 24+3 and 24+3
            // leaves 346 for the text.
            size.Width -= this.closeButton.DesiredSize.Width + spacing;

            this.infoButton.Measure(size);
            size.Width -= this.infoButton.DesiredSize.Width + spacing;

            this.text.Measure(size);

            SizeF resultSize = SizeF.Empty;
            resultSize.Width = (clientOffset.Horizontal + this.closeButton.DesiredSize.Width + this.infoButton.DesiredSize.Width + this.text.DesiredSize.Width);
            // Adds one spacing between each pair of children; the three children added here give
            // two spacings.
            resultSize.Width += (spacing * (this.Children.Count - 1));

            // Height is the tallest child plus the vertical offset. Because GetMax starts from 0,
            // negative heights count as 0.
            float height = this.GetMax(this.closeButton.DesiredSize.Height, this.infoButton.DesiredSize.Height, this.text.DesiredSize.Height);
            resultSize.Height = height + clientOffset.Vertical;

            return resultSize;
        }

        /// <summary>
        /// Returns 0 when no values are given or when all of them are negative.
        /// </summary>
        private float GetMax(params float[] nums)
        {
            float max = 0;

            foreach (var num in nums)
            {
                if (num > max)
                {
                    max = num;
                }
            }
            return max;
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF clientRect = this.GetClientRectangle(this.DrawBorder, finalSize);

            float availableWidth = clientRect.Width;

            // The close button is pinned to the client area's right edge and centered vertically.
            float closeButtonX = clientRect.Right - (this.closeButton.DesiredSize.Width);
            float closeButtonY = clientRect.Y;
            RectangleF closeButtonRect = new RectangleF(closeButtonX, closeButtonY, this.closeButton.DesiredSize.Width, this.closeButton.DesiredSize.Height);
            closeButtonRect.Y = clientRect.Y + (clientRect.Height - closeButtonRect.Height) / 2f;

            this.closeButton.Arrange(closeButtonRect);
            availableWidth -= closeButtonRect.Width + this.spacing;

            // The info button gets a slot only when the width left after the close button exceeds
            // its own width. Otherwise it is arranged into an empty rectangle.
            if (availableWidth > this.infoButton.DesiredSize.Width)
            {
                float infoButtonX = closeButtonRect.Left - this.infoButton.DesiredSize.Width - this.spacing;
                float infoButtonY = clientRect.Y;
                RectangleF infoButtonRect = new RectangleF(infoButtonX, infoButtonY, this.infoButton.DesiredSize.Width, this.infoButton.DesiredSize.Height);
                infoButtonRect.Y = clientRect.Y + (clientRect.Height - infoButtonRect.Height) / 2f;

                this.infoButton.Arrange(infoButtonRect);
                availableWidth -= infoButtonRect.Width + this.spacing;
            }
            else
            {
                this.infoButton.Arrange(RectangleF.Empty);
            }

            // Example: a client width of 400, with 24-wide buttons and spacing 3, leaves 346. A
            // 500-wide message does not fit, so its full text becomes the tooltip while the
            // visible text ends in an ellipsis.
            if (availableWidth > this.text.DesiredSize.Width)
            {
                this.ToolTipText = string.Empty;
            }
            else
            {
                this.ToolTipText = this.text.Text;
            }

            // The text starts at the client's left edge and takes exactly the leftover width, not
            // its desired width, centered vertically. When no width is left, it gets an empty
            // rectangle.
            if (availableWidth <= 0)
            {
                this.text.Arrange(RectangleF.Empty);
            }
            else
            {
                float textX = clientRect.X;
                float textY = clientRect.Y;
                RectangleF textRect = new RectangleF(textX, textY, availableWidth, this.text.DesiredSize.Height);
                textRect.Y = clientRect.Y + (clientRect.Height - textRect.Height) / 2f;

                this.text.Arrange(textRect);
            }

            return finalSize;
        }
    }
}
