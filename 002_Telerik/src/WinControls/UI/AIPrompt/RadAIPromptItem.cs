/*
 * Serves as the base for the entries of an AI prompt: each holds a text, an image, an SVG image
 * and an active flag, and lazily creates one toolbar tab and one view through abstract factory
 * methods. Setters store the value and, once the tab exists, push it to the tab. Values set
 * earlier are copied in when GetToolbarVisualItem first creates the tab. A tab mouse-down reaches
 * OnToolbarItemClick, which asks the owner to make this item active.
 */
using System;
using System.Drawing;

namespace Telerik.WinControls.UI.AIPrompt
{
    public abstract class RadAIPromptItem
    {
        private string itemText = string.Empty;
        private RadAIPromptElement owner;
        private bool isActive;
        private AIPromptToolbarItem toolbarItem;
        private AIPromptViewBase view;
        private Image itemImage;
        private RadSvgImage itemSvgImage;

        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            protected internal set
            {
                // The equal-value check keeps the tab's IsActive property from being set again
                // when nothing changed.
                if (this.isActive == value)
                {
                    return;
                }

                this.isActive = value;

                if (this.toolbarItem != null)
                {
                    this.toolbarItem.IsActive = value;
                }
            }
        }

        public string ItemText
        {
            get
            {
                return this.itemText;
            }
            set
            {
                if (this.itemText == value)
                {
                    return;
                }

                this.itemText = value;
                if (this.toolbarItem != null)
                {
                    this.toolbarItem.Text = this.ItemText;
                }
            }
        }

        public Image ItemImage
        {
            get
            {
                return this.itemImage;
            }
            set
            {
                // Reference comparison: assigning the same Image instance again is ignored, even
                // if its pixels changed.
                if (Object.ReferenceEquals(this.itemImage, value))
                {
                    return;
                }

                this.itemImage = value;
                if (this.toolbarItem != null)
                {
                    this.toolbarItem.Image = this.itemImage;
                }
            }
        }

        public RadSvgImage ItemSvgImage
        {
            get
            {
                return this.itemSvgImage;
            }
            set
            {
                if (Object.ReferenceEquals(this.itemSvgImage, value))
                {
                    return;
                }

                this.itemSvgImage = value;
                if (this.toolbarItem != null)
                {
                    this.toolbarItem.SvgImage = this.itemSvgImage;
                }
            }
        }

        internal RadAIPromptElement Owner
        {
            get
            {
                return this.owner;
            }
            set
            {
                this.owner = value;
            }
        }

        internal AIPromptToolbarItem ToolbarVisualItem
        {
            get
            {
                return this.toolbarItem;
            }
            set
            {
                // Detaches the old tab's back-reference first, so it no longer forwards
                // mouse-downs to this item; the new tab's Item is not set here.
                if (this.toolbarItem != null)
                {
                    this.toolbarItem.Item = null;
                }

                this.toolbarItem = value;
            }
        }

        internal AIPromptViewBase View
        {
            get
            {
                return this.view;
            }
            set
            {
                this.view = value;
            }
        }

        /// <summary>
        /// Creates the tab once and copies the current state into it; later calls return the same
        /// instance.
        /// </summary>
        public virtual AIPromptToolbarItem GetToolbarVisualItem()
        {
            if (this.toolbarItem == null)
            {
                this.toolbarItem = this.CreateToolbarItem();
                this.toolbarItem.IsActive = this.IsActive;
                this.toolbarItem.Text = this.ItemText;
                this.toolbarItem.Image = this.ItemImage;
                this.toolbarItem.SvgImage = this.ItemSvgImage;
            }

            return this.toolbarItem;
        }

        public virtual AIPromptViewBase GetView()
        {
            if (this.view == null)
            {
                this.view = this.CreateView();
                // The back-reference lets the view reach Owner through this item.
                this.view.Item = this;
            }

            return this.view;
        }

        protected internal virtual void OnToolbarItemClick()
        {
            // Without an owner the click does nothing.
            this.Owner?.UpdateActiveItem(this);
        }

        protected abstract AIPromptToolbarItem CreateToolbarItem();

        protected abstract AIPromptViewBase CreateView();
    }
}
