/*
 * Lays out the prompt's toolbar: a row of AIPromptToolbarItem tabs placed left to right, then an
 * optional close button that closes the hosting callout form. Items live in an owner collection.
 * They and the close button are excluded from the base arrange, so ArrangeOverride positions them
 * itself. The close button starts collapsed and is arranged only after it is made visible.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI.AIPrompt
{
    public class AIPromptToolbar : LightVisualElement
    {
        private RadItemOwnerGenericCollection<AIPromptToolbarItem> items;
        private LightVisualButtonElement closeButton;

        protected override void InitializeFields()
        {
            base.InitializeFields();

            this.Padding = new Padding(12, 4, 12, 4);

            this.DrawFill = true;
            this.BackColor = Color.FromArgb(222, 222, 222);
            this.GradientStyle = GradientStyles.Solid;
        }

        protected override void CreateChildElements()
        {
            this.items = this.CreateItemsCollection();
            this.items.Owner = this;

            this.closeButton = this.CreateCloseButton();
            this.closeButton.StretchHorizontally = false;
            this.closeButton.StretchVertically = false;
            this.closeButton.Class = "AIPromptCloseButton";
            this.closeButton.Padding = new Padding(4);
            this.closeButton.Alignment = ContentAlignment.MiddleRight;
            // Starts collapsed; ArrangeOverride places it only while Visible.
            this.closeButton.Visibility = ElementVisibility.Collapsed;
            this.closeButton.Click += CloseButton_Click;
            this.Children.Add(this.closeButton);

            base.CreateChildElements();
        }

        protected virtual RadItemOwnerGenericCollection<AIPromptToolbarItem> CreateItemsCollection()
        {
            return new RadItemOwnerGenericCollection<AIPromptToolbarItem>(this);
        }

        protected virtual LightVisualButtonElement CreateCloseButton()
        {
            return new LightVisualButtonElement();
        }

        internal RadItemOwnerGenericCollection<AIPromptToolbarItem> Items
        {
            get
            {
                return this.items;
            }
        }

        public LightVisualButtonElement CloseButton
        {
            get
            {
                return this.closeButton;
            }
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            return base.MeasureOverride(availableSize);
        }

        protected override bool ShouldArrangeChild(RadElement child)
        {
            // Only items currently in the Items collection are excluded; any other
            // AIPromptToolbarItem child falls back to base arrangement.
            if (child == this.closeButton || child is AIPromptToolbarItem toolbarItem && this.Items.Contains(toolbarItem))
            {
                return false;
            }

            return base.ShouldArrangeChild(child);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            // Clip arrange space with the Toolbar client rectangle, Toolbar content should not overlap Toolbar borders.
            RectangleF clientRect = this.GetClientRectangle(this.DrawBorder, finalSize);
            RectangleF arrangeSpace = new RectangleF(clientRect.X, clientRect.Y, clientRect.Width, clientRect.Height);

            // Arrange horizontally actions ordered from left to right.
            foreach (AIPromptToolbarItem item in this.Items)
            {
                // Items go in collection order, each taking its desired width from the remaining
                // space; e.g. a client width of 300 with items 80 and 60 wide moves X to 140 and
                // leaves 160 for the close button.
                var actualDesiredSize = item.DesiredSize;
                if (item.StretchVertically)
                {
                    // Stretch items vertically to fill the entire toolbar height.
                    actualDesiredSize.Height = clientRect.Height;
                }

                // VAlign places the item vertically within the remaining space according to its
                // Alignment; the width is then reset to the item's own desired width.
                RectangleF bounds = LayoutUtils.VAlign(actualDesiredSize, arrangeSpace, item.Alignment);

                var originalDesiredSize = item.DesiredSize;
                bounds.Width = originalDesiredSize.Width;

                item.Arrange(bounds);

                arrangeSpace.X += bounds.Width;
                arrangeSpace.Width -= bounds.Width;
            }

            if (this.closeButton.Visibility == ElementVisibility.Visible)
            {
                // Aligned within the space left after the items, so with MiddleRight it sits at
                // the right edge as long as the items do not take the whole width.
                RectangleF closeButtonBounds = LayoutUtils.Align(this.closeButton.DesiredSize, arrangeSpace, this.closeButton.Alignment);
                this.closeButton.Arrange(closeButtonBounds);
            }

            // Base arrange runs last and skips the items and close button, which are already
            // placed.
            return base.ArrangeOverride(finalSize);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // A button not yet in a control tree cannot find its form, so the click does nothing.
            if (this.ElementTree == null || this.ElementTree.Control == null)
            {
                return;
            }

            Form form = this.ElementTree.Control.FindForm();

            // Only a RadCalloutForm host is closed; in any other form the button has no effect.
            if (form is RadCalloutForm calloutForm)
            {
                calloutForm.Close();
            }
        }
    }
}
