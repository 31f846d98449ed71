/*
 * Draws a one-line message in which one keyword acts as a clickable link, with an optional icon at
 * the left. Setting the message, link or keyword rebuilds the child text parts: the text before
 * the keyword, the keyword itself, and the text after it. Measuring and arranging lay those parts
 * out from left to right after the image and hide whatever no longer fits. The mouse is captured
 * while the pointer is over the clickable part, and a press during capture opens the action link.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.Licensing.Status;
using Telerik.WinControls.UI.Properties;

namespace Telerik.WinControls.UI.SplashScreen
{
    public class WatermarkLinkLabelElement : LightVisualElement
    {
        readonly Color defaultColor = Color.FromArgb(0, 120, 212);
        private string actionMessage;
        private string actionLink;
        private string actionKeyword;
        /// <summary>
        /// Set whenever the parts are rebuilt; the next measure then records the unconstrained
        /// width in ElementsDesiredSize and clears the flag.
        /// </summary>
        private bool isDirty;
        private LightVisualElement imagePart;
        private bool isDismissableMessage;
        private SizeF elementsDesiredSize;
        /// <summary>
        /// True while this element holds mouse capture because the pointer entered the clickable
        /// part.
        /// </summary>
        private bool captured;
        private LightVisualElement clickabePart;

        public WatermarkLinkLabelElement(bool isDismissableMessage = false)
        {
            this.ForeColor = defaultColor;
            this.Font = new Font("Segoe UI", 10.5F);
            this.CustomFont = "None";
            this.isDismissableMessage = isDismissableMessage;
        }

        /// <summary>
        /// The element's own text is not drawn; all visible text comes from the child parts.
        /// </summary>
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.DrawText = false;
            this.actionMessage = "No license found for Telerik UI for WinForms. Learn how to activate your license.";
        }

        /// <summary>
        /// The image part is created once and survives every ClearTextParts call, so it always sits
        /// among the children ahead of the text parts.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.imagePart = new LightVisualElement();
            this.Children.Add(imagePart);
        }

        /// <summary>
        /// On entering the clickable part the element captures the mouse and shows a hand cursor.
        /// While capture is held, hit testing tells when the pointer has left that part, and the
        /// cursor and capture are released.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (this.captured)
            {
                RadElement element = this.ElementTree.GetElementAtPoint(e.Location);

                if (element != this.clickabePart)
                {
                    this.ElementTree.Control.Cursor = Cursors.Default;
                    this.captured = false;
                    this.Capture = false; 
                }
            }
            else
            {
                if (this.clickabePart != null && this.clickabePart.IsMouseOver)
                {
                    this.ElementTree.Control.Cursor = Cursors.Hand;
                    this.Capture = true;
                    this.captured = true;
                }
            }
        }

        /// <summary>
        /// A press counts as a click only while capture is held, that is, while the pointer is over
        /// the clickable part.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (this.captured)
            {
                this.OpenLink();

                this.ElementTree.Control.Cursor = Cursors.Default;
                this.captured = false;
                this.Capture = false;
            }
        }

        /// <summary>
        /// Pushes the new color to every existing child, the image and the text parts alike. Parts
        /// created later copy the color in CreateTextPart.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                foreach (LightVisualElement element in this.Children)
                {
                    element.ForeColor = value;
                }
            }
        }

        public override RadSvgImage SvgImage
        {
            get
            {
                return this.imagePart.SvgImage;
            }
            set
            {
                this.imagePart.SvgImage = value;
            }
        }

        /// <summary>
        /// Each of these three setters rebuilds the parts only when the value actually changes.
        /// </summary>
        public string ActionMessage
        {
            get
            {
                return this.actionMessage;
            }
            set
            {
                if (this.actionMessage != value)
                {
                    this.actionMessage = value;
                    this.UpdateLinkLabelText();
                }
            }
        }

        public string ActionLink
        {
            get
            {
                return this.actionLink;
            }
            set
            {
                if (this.actionLink != value)
                {
                    this.actionLink = value;
                    this.UpdateLinkLabelText();
                }
            }
        }

        public string ActionKeyword
        {
            get
            {
                return this.actionKeyword;
            }
            set
            {
                if (this.actionKeyword != value)
                {
                    this.actionKeyword = value;
                    this.UpdateLinkLabelText();
                }
            }
        }

        /// <summary>
        /// Splits the message at the first case-insensitive match of the keyword. For example,
        /// "Read the guide now." with keyword "GUIDE" gives "Read the", an underlined clickable
        /// "GUIDE" and "now."; the keyword part shows the keyword's own casing. With no keyword, or
        /// no match, the whole message is one clickable part without underline.
        /// </summary>
        private void UpdateLinkLabelText()
        {
            this.isDirty = true;

            this.ClearTextParts();

            var msg = this.ActionMessage;

            var keyword = this.ActionKeyword;

            if (string.IsNullOrEmpty(keyword))
            {
                this.CreateTextPart(msg, true, false, ContentAlignment.MiddleCenter);
                return;
            }

            var index = msg.IndexOf(keyword, StringComparison.OrdinalIgnoreCase);

            if (index < 0)
            {
                this.CreateTextPart(msg, true, false, ContentAlignment.MiddleCenter);

                return;
            }

            var part1 = msg.Substring(0, index);

            var part3 = msg.Substring(index + keyword.Length);

            if (!string.IsNullOrEmpty(part1))
            {
                this.CreateTextPart(part1, false, false, ContentAlignment.MiddleRight);
            }

            this.CreateTextPart(keyword, true, true);

            if (!string.IsNullOrEmpty(part3))
            {
                var part3Element = this.CreateTextPart(part3, false, false, ContentAlignment.MiddleLeft);

                // A one-character tail such as a full stop gets a negative left padding, which
                // pulls it toward the keyword.
                if (part3.Length == 1)
                {
                    part3Element.Padding = new Padding(-6, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Parts take the element's current color and font and pass mouse input up to this element,
        /// which drives the hover and click handling. The text is trimmed, so the spaces around the
        /// keyword do not widen the parts.
        /// </summary>
        private LightVisualElement CreateTextPart(string text, bool clickable, bool underline, ContentAlignment textAlignment = ContentAlignment.MiddleCenter)
        {
            LightVisualElement keyword = new LightVisualElement();
            keyword.Text = text.Trim();
            keyword.AutoEllipsis = true;
            keyword.ForeColor = this.ForeColor;
            keyword.Font = this.Font;
            keyword.CheckDrawBorderOnMeasure = true;
            keyword.TextAlignment = textAlignment;
            keyword.NotifyParentOnMouseInput = true;

            if (clickable)
            {
                if (underline)
                {
                    keyword.Font = new Font("Segoe UI", 10.5F, FontStyle.Underline);
                }

                // Only one part is clickable; a later clickable part would replace it.
                this.clickabePart = keyword;
            }

            this.Children.Add(keyword);

            return keyword;
        }

        private void ClearTextParts()
        {
            if (this.clickabePart != null)
            {
                this.clickabePart = null;
            }

            // Removes backwards so the indices still to be visited stay valid, and keeps the image
            // part.
            for (int i = this.Children.Count - 1; i >= 0; i--)
            {
                if (this.Children[i] != this.imagePart)
                {
                    this.Children.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// With no ActionLink set, a fixed documentation address is opened instead.
        /// </summary>
        public void OpenLink()
        {
            var actionLink = this.ActionLink;

            if (string.IsNullOrEmpty(actionLink))
            {
                actionLink = "https://docs.telerik.com/devtools/winforms/licensing/license-key";
            }

            TelerikHelper.ProcessStart(actionLink);
        }

        public SizeF ElementsDesiredSize
        {
            get
            {
                return this.elementsDesiredSize;
            }
            private set
            {
                this.elementsDesiredSize = value;
            }
        }

        /// <summary>
        /// The image takes its width first, and the text parts are measured in what is left. When
        /// the parts have changed, they are also measured with unlimited width, so that
        /// ElementsDesiredSize records how wide the full line would be. The returned width never
        /// exceeds the available width.
        /// </summary>
        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            SizeF empty = SizeF.Empty;
            var clientRect = this.GetClientRectangle(this.DrawBorder, availableSize);
            SizeF contentSize = clientRect.Size;

            if (this.SvgImage != null)
            {
                this.imagePart.Measure(contentSize);
                empty = this.imagePart.DesiredSize;
                contentSize.Width -= this.imagePart.DesiredSize.Width;
            }
            else
            {
                this.imagePart.Measure(SizeF.Empty);
            }

            if (this.isDirty)
            {
                var infinite = new SizeF(float.MaxValue, availableSize.Height);

                var full = this.MeasureTextParts(infinite);
                full.Width += empty.Width;
                full.Height = Math.Max(empty.Height, full.Height);

                this.ElementsDesiredSize = full;

                this.isDirty = false;
            }

            SizeF textSize = this.MeasureTextParts(contentSize);
            empty.Width += textSize.Width;
            empty.Height = Math.Max(empty.Height, textSize.Height);

            if (empty.Width > availableSize.Width)
            {
                empty.Width = availableSize.Width;
            }

            return empty;
        }

        /// <summary>
        /// Measures the parts from left to right against a shrinking width. For example, with 200
        /// available, parts of 150 and 45 leave 5. Since that is 10 or less, the budget drops to
        /// zero, and the third part is measured at zero width and hidden.
        /// </summary>
        private SizeF MeasureTextParts(SizeF availableSize)
        {
            SizeF empty = SizeF.Empty;
            var remainingSize = new SizeF(availableSize.Width, availableSize.Height);

            foreach (LightVisualElement visualElement in this.Children)
            {
                if (visualElement == this.imagePart)
                {
                    continue;
                }

                visualElement.Measure(remainingSize);

                visualElement.Visibility = remainingSize.Width <= 0 ? ElementVisibility.Hidden : ElementVisibility.Visible;

                empty.Width += visualElement.DesiredSize.Width;
                empty.Height = Math.Max(empty.Height, visualElement.DesiredSize.Height);
                remainingSize.Width -= visualElement.DesiredSize.Width;

                if (remainingSize.Width <= 10)
                {
                    remainingSize = SizeF.Empty;
                }
            }

            return empty;
        }

        /// <summary>
        /// The image gets a strip of its measured width at the left. Each text part then gets its
        /// measured width, cut down to what remains; once nothing remains, parts are given an empty
        /// rectangle.
        /// </summary>
        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            var clientRect = this.GetClientRectangle(finalSize);
            RectangleF current = clientRect;

            if (this.SvgImage != null)
            {
                var imagePartRectangle = new RectangleF(current.X, current.Y, this.imagePart.DesiredSize.Width, clientRect.Height);
                this.imagePart.Arrange(imagePartRectangle);

                current.Width -= imagePartRectangle.Width;
                current.X += imagePartRectangle.Width;
            }
            else
            {
                this.imagePart.Arrange(RectangleF.Empty);
            }

            foreach (LightVisualElement visualElement in this.Children)
            {
                if (visualElement == this.imagePart)
                {
                    continue;
                }

                var partRectangle = new RectangleF(current.X, clientRect.Y, visualElement.DesiredSize.Width, clientRect.Height);
                if (current.Width <= 0)
                {
                    partRectangle = RectangleF.Empty;
                }
                else if (current.Width < partRectangle.Width)
                {
                    partRectangle.Width = current.Width;
                }

                visualElement.Arrange(partRectangle);

                current.X += partRectangle.Width;
                current.Width -= partRectangle.Width;
            }

            return finalSize;
        }

        /// <summary>
        /// Assigns the fields directly, so the parts are rebuilt only once, by the call at the end.
        /// A dismissable label shows the message's own icon and the message text followed by the
        /// action text. Otherwise it shows a question icon and only the action text.
        /// </summary>
        internal void Update(IRuntimeMessage runtimeMessage)
        {
            if (this.isDismissableMessage)
            {
                this.SvgImage = WatermarkLicenseUserControl.GetTitleSvg(runtimeMessage);
                this.actionMessage = runtimeMessage.Message + " " + runtimeMessage.ActionMessage;
            }
            else
            {
                this.SvgImage = RadSvgImage.FromByteArray(Resources.question_svg);
                this.actionMessage = runtimeMessage.ActionMessage;
            }

            this.actionLink = runtimeMessage.ActionLink;
            this.actionKeyword = runtimeMessage.ActionKeyword;

            this.UpdateLinkLabelText();
        }
    }
}
