/*
 * Shows one toolbar tab for a RadAIPromptItem: it displays the item's text and SVG icon and
 * exposes IsActive as a display-affecting element property. On mouse down it tells its prompt
 * item, which asks the owner to switch the active item. The static constructor registers a state
 * manager factory for this type built on IsActiveProperty. Whenever ForeColor or BackColor
 * changes, the SVG's path fill is recolored to the current fore color.
 */
using System.Windows.Forms;
using Telerik.WinControls.Svg;

namespace Telerik.WinControls.UI.AIPrompt
{
    public class AIPromptToolbarItem : LightVisualElement
    {
        /// <summary>
        /// Registered with default false and AffectsDisplay, so a change redraws the tab;
        /// IsActive's setter is internal, and RadAIPromptItem.IsActive pushes its value here.
        /// </summary>
        public static RadProperty IsActiveProperty = RadProperty.Register(nameof(IsActive), typeof(bool), typeof(AIPromptToolbarItem),
                new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));

        private RadAIPromptItem item;

        /// <summary>
        /// Runs once before the type is first used, so the factory is in place before any instance
        /// is created.
        /// </summary>
        static AIPromptToolbarItem()
        {
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(
                new AIPromptToolbarItemStateManagerFactory(IsActiveProperty),
                typeof(AIPromptToolbarItem));
        }

        public AIPromptToolbarItem(RadAIPromptItem item)
        {
            this.item = item;
        }

        protected override void InitializeFields()
        {
            this.StretchHorizontally = false;
            this.StretchVertically = true;

            this.Alignment = System.Drawing.ContentAlignment.MiddleLeft;

            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;

            this.Padding = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

            this.DrawBorder = true;
            this.BorderGradientStyle = GradientStyles.Solid;
            this.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);

            base.InitializeFields();
        }

        public bool IsActive
        {
            get { return (bool)this.GetValue(IsActiveProperty); }
            internal set { this.SetValue(IsActiveProperty, value); }
        }

        internal RadAIPromptItem Item
        {
            get
            {
                return this.item;
            }
            set
            {
                this.item = value;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Fires on mouse down rather than on click; with no item attached nothing happens.
            this.Item?.OnToolbarItemClick();
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Synchronize SVG images with text foreground color.
            if (e.Property == ForeColorProperty ||
                e.Property == BackColorProperty)
            {
                this.SyncSvgColor();
            }
        }

        /// <summary>
        /// Remembers the last color and SVG object recolored, so repeated color notifications do
        /// not rewrite the fill and clear the image each time.
        /// </summary>
        private System.Drawing.Color cachedSvgColor = System.Drawing.Color.Empty;
        private object cachedSvgImage;
        protected virtual void SyncSvgColor()
        {
            if (this.SvgImage == null)
            {
                return;
            }

            var controlForeColor = this.ForeColor;
            // Skips only when both the color and the exact SVG instance match; assigning a
            // different SvgImage object forces a recolor on the next color change.
            if (this.cachedSvgColor == controlForeColor && ReferenceEquals(this.cachedSvgImage, this.SvgImage))
            {
                // No change, no need to sync colors
                return;
            }

            cachedSvgColor = controlForeColor;
            cachedSvgImage = this.SvgImage;

            var svgImage = this.SvgImage;

            // Only the SvgPath returned by this search is filled; other shapes keep their own
            // colors.
            SvgPath svgPath = svgImage.Document.Children.FindSvgElementOf<SvgPath>();
            if (svgPath != null)
            {
                svgPath.Fill = new SvgColourServer(this.ForeColor);
            }

            // SVG is cached, so must refresh it manually (cache is by object reference)
            svgImage.ClearCache();
        }
    }
}
