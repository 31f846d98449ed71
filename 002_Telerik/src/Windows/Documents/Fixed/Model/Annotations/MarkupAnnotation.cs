using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Base class for all type of markup annotations.
    /// </summary>
    public abstract class MarkupAnnotation : ContentAnnotation
    {
        internal static readonly double MarkupDefaultOpacity = 1d;
        /// <summary>
        /// Default colour is black, with all channels at 0.
        /// </summary>
        internal static readonly ColorBase MarkupDefaultColor = new RgbColor(byte.MinValue, byte.MinValue, byte.MinValue);

        internal MarkupAnnotation()
        {
            // Defaults are fully opaque black. Subclass constructors run after this and may
            // override them.
            this.Opacity = MarkupDefaultOpacity;
            this.Color = MarkupDefaultColor;
        }

        #region Public Properties
        #region Opacity
        /// <summary>
        /// Gets or sets the opacity of the annotation. From 0 to 1.
        /// </summary>
        public double Opacity { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the contents of the text shown in a popup window when the user hovers over the annotation rectangle.
        /// Note that when no popup is set, hovering is not possible.
        /// </summary>
        public string Contents { get; set; }

        #region Color
        /// <summary>
        /// Gets or sets the color of the annotation. If Color is null the annotation should be transparent, when drawn over a surface.
        /// </summary>
        public ColorBase Color { get; set; }
        #endregion

        internal PopupAnnotation Popup { get; set; }

        #endregion

        #region Internal Methods

        internal void CopyPropertiesTo(MarkupAnnotation markup, RadFixedDocumentCloneContext cloneContext)
        {
            markup.Opacity = this.Opacity;
            markup.Contents = this.Contents;
            // The colour object is shared between the clone and the original, not copied.
            markup.Color = this.Color;
            // A null popup stays null. Otherwise the popup is cloned through the context.
            markup.Popup = this.Popup?.CreateClonedInstance(cloneContext) as PopupAnnotation;
            // The clone's content is initialized from this annotation's content, which is brought
            // up to date on read.
            markup.Content.Initialize(this.Content);
        }

        #endregion
    }
}
