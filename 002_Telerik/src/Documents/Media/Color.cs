using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Documents.Media
{
    /// <summary>
    /// Represents a System.Windows.Media.Color object that uses ARGB values to define a color.
    /// </summary>
    public struct Color
    {
        /// <summary>
        /// The default value has every channel at 0. The byte type already limits each channel to 0
        /// through 255, so the setters need no range check.
        /// </summary>
        private byte alpha;
        private byte red;
        private byte green;
        private byte blue;

        /// <summary>
        /// Gets or sets the alpha channel value of the color.
        /// </summary>
        /// <value>
        /// The alpha channel value of this System.Windows.Media.Color structure. Valid values
        /// are 0 through 255.
        /// </value>
        public byte A
        {
            get
            {
                return this.alpha;
            }
            set
            {
                this.alpha = value;
            }
        }

        /// <summary>
        /// Gets or sets the red channel value of the color.
        /// </summary>
        /// <value>
        /// The red channel value of this System.Windows.Media.Color structure. Valid values
        /// are 0 through 255.
        /// </value>
        public byte R
        {
            get
            {
                return this.red;
            }
            set
            {
                this.red = value;
            }
        }

        /// <summary>
        /// Gets or sets the green channel value of the color.
        /// </summary>
        /// <value>
        /// The green channel value of this System.Windows.Media.Color structure. Valid
        /// values are 0 through 255.
        /// </value>
        public byte G
        {
            get
            {
                return this.green;
            }
            set
            {
                this.green = value;
            }
        }

        /// <summary>
        /// Gets or sets the blue channel value of the color.
        /// </summary>
        /// <value>
        /// The blue channel value of this System.Windows.Media.Color structure. Valid values are
        /// 0 through 255.
        /// </value>
        public byte B
        {
            get
            {
                return this.blue;
            }
            set
            {
                this.blue = value;
            }
        }

        #region static methods
        /// <summary>
        /// Creates a color from the specified alfa, red, green, and blue channel values of a color.
        /// </summary>
        /// <param name="alfa">The opacity of the color in a range of 0 to 255.</param>
        /// <param name="red">The red channel value of a color in a range of 0 to 255.</param>
        /// <param name="green">The green channel value of a color in a range of 0 to 255.</param>
        /// <param name="blue">The blue channel value of a color in a range of 0 to 255.</param>
        /// <returns>
        /// The resulting color.
        /// </returns>
        public static Color FromArgb(byte alfa, byte red, byte green, byte blue)
        {
            // Channels are stored exactly as given, with no premultiplying or clamping.
            Color converted;
            converted = new Color();
            converted.A = alfa;
            converted.R = red;
            converted.G = green;
            converted.B = blue;
            return converted;
        }

        /// <summary>
        /// Creates a color from the specified red, green, and blue channel.
        /// </summary>
        /// <param name="red">The red channel value of a color in a range of 0 to 255.</param>
        /// <param name="green">The green channel value of a color in a range of 0 to 255.</param>
        /// <param name="blue">The blue channel value of a color in a range of 0 to 255.</param>
        /// <returns>
        /// The resulting color.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Rgb")]
        public static Color FromRgb(byte red, byte green, byte blue)
        {
            // Alpha = 255
            return Color.FromArgb(255, red, green, blue);
        }

        /// <summary>
        /// Unpacks a 32-bit value with alpha in the top byte, then red, green and blue. Example:
        /// 0x80FF4020 gives A 128, R 255, G 64, B 32.
        /// </summary>
        internal static Color FromUInt32(uint argb)
        {
            Color color;
            color = new Color();
            // Each channel is masked and then shifted into the low byte before the byte cast.
            color.A = (byte)((argb & 0xFF000000) >> 24);
            color.R = (byte)((argb & 0x00FF0000) >> 16);
            color.G = (byte)((argb & 0x0000FF00) >> 8);
            color.B = (byte)(argb & 0x000000FF);
            return color;
        }
        #endregion

        #region Operators
        /// <summary>
        /// Determines whether two System.Windows.Media.Color objects that have equal color values.
        /// </summary>
        /// <param name="color1">The first System.Windows.Media.Color structure to compare.</param>
        /// <param name="color2">The second System.Windows.Media.Color structure to compare.</param>
        /// <returns>
        /// True if all of the color values of color1 equal those of color2; otherwise, false.
        /// </returns>
        public static bool operator ==(Color color1, Color color2)
        {
            // Equality is by channel values only, alpha included, so two colors with the same RGB
            // but different alpha are not equal.
            return color1.Equals(color2);
        }

        /// <summary>
        /// Determines whether two System.Windows.Media.Color objects that have different color
        /// color values.
        /// </summary>
        /// <param name="color1">The first System.Windows.Media.Color structure to compare.</param>
        /// <param name="color2">The second System.Windows.Media.Color structure to compare.</param>
        /// <returns>
        /// True if the color values of color1 and color2 are not equal; otherwise, false.
        /// </returns>
        public static bool operator !=(Color color1, Color color2)
        {
            return !(color1 == color2);
        }
        #endregion

        #region Overrides of Object
        /// <summary>
        /// Returns a hash code for a System.Windows.Media.Color object.
        /// </summary>
        /// <returns>The hash code for a System.Windows.Media.Color structure.</returns>
        public override int GetHashCode()
        {
            // The hash is built from the same four channels Equals compares, so equal colors get
            // equal hash codes.
            return ObjectExtensions.CombineHashCodes(this.A, this.R, this.G, this.B);
        }

        /// <summary>
        /// Compares the color values of the current System.Windows.Media.Color object to those
        /// of the object that is passed to the method.
        /// </summary>
        /// <param name="value">The object to compare.</param>
        /// <returns>
        /// True if value is a System.Windows.Media.Color structure and the color values of
        /// its four properties (A, R, G, and B) are equal to those of the current color object;
        /// otherwise, false.
        /// </returns>
        public bool Equals(Color value)
        {
            return this.A == value.A && this.R == value.R && this.G == value.G && this.B == value.B;
        }

        /// <summary>
        /// Compares the color values of the current System.Windows.Media.Color object to those
        /// of the object that is passed to the method.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>
        /// True if obj is a System.Windows.Media.Color structure and the color values of
        /// its four properties (A, R, G, and B) are equal to those of the current color object;
        /// otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Only a boxed Color can be equal; null and other types give false.
            if (obj != null && obj is Color)
            {
                return this.Equals((Color)obj);
            }

            return false;
        }
        #endregion
    }
}
