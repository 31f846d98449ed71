using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Represents the base class for the all dynamic appearance characteristics settings. 
    /// </summary>
    public class DynamicAppearanceCharacteristics
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicAppearanceCharacteristics"/> class.
        /// </summary>
        public DynamicAppearanceCharacteristics()
        {
            // Rotation defaults to 0 degrees. BorderColor and Background stay null until set.
            this.Rotation = Rotation.Rotate0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicAppearanceCharacteristics"/> class.
        /// </summary>
        /// <param name="other">The other.</param>
        public DynamicAppearanceCharacteristics(DynamicAppearanceCharacteristics other)
        {
            // Rotation is copied by value. Each non-null colour becomes a new RgbColor, so
            // changing one instance's colour does not affect the other, and a null colour stays
            // null.
            this.Rotation = other.Rotation;
            if (other.BorderColor != null)
            {
                this.BorderColor = new RgbColor(other.BorderColor);
            }
            if (other.Background != null)
            {
                this.Background = new RgbColor(other.Background);
            }
        }

        /// <summary>
        /// Gets or sets the rotation of the annotation's appearance, clockwise, relative to the page.
        /// The specified value must be a multiple of 90 degrees.
        /// </summary>
        public Rotation Rotation { get; set; }

        /// <summary>
        /// Gets or sets the color to use to draw the border of the annotation.
        /// </summary>
        public RgbColor BorderColor { get; set; }

        /// <summary>
        /// Gets or sets the background color for the annotation.
        /// </summary>
        public RgbColor Background { get; set; }
    }
}
