using System;
using Telerik.Windows.Documents.Core.Imaging;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    /// <summary>
    /// Represents a color in LAB color space.
    /// </summary>
    public class LabColor : ColorBase, ISolidColor
    {
        /// <summary>
        /// Holds the white point, black point and range; ColorSpace returns this same instance and
        /// Equals compares it.
        /// </summary>
        private readonly Lab lab;

        /// <summary>
        /// Initializes a new instance of the <see cref="LabColor"/> class.
        /// </summary>
        /// <param name="l">The L value of the color.</param>
        /// <param name="a">The a value of the color.</param>
        /// <param name="b">The b value of the color.</param>
        public LabColor(double l, double a, double b) : this(l, a, b, Lab.DefaultWhitePoint, Lab.DefaultBlackPoint, Lab.DefaultRange)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabColor"/> class.
        /// </summary>
        /// <param name="l">The L value of the color.</param>
        /// <param name="a">The a value of the color.</param>
        /// <param name="b">The b value of the color.</param>
        /// <param name="whitePoint">The White Point value of the color space.</param>
        public LabColor(double l, double a, double b, double[] whitePoint) : this(l, a, b, whitePoint, Lab.DefaultBlackPoint, Lab.DefaultRange)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabColor"/> class.
        /// </summary>
        /// <param name="l">The L value of the color.</param>
        /// <param name="a">The a value of the color.</param>
        /// <param name="b">The b value of the color.</param>
        /// <param name="whitePoint">The White Point value of the color space.</param>
        /// <param name="range">The Range value of the color space.</param>
        public LabColor(double l, double a, double b, double[] whitePoint, double[] range) : this(l, a, b, whitePoint, Lab.DefaultBlackPoint, range)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabColor"/> class.
        /// </summary>
        /// <param name="l">The L value of the color.</param>
        /// <param name="a">The a value of the color.</param>
        /// <param name="b">The b value of the color.</param>
        /// <param name="whitePoint">The White Point value of the color space.</param>
        /// <param name="blackPoint">The Black Point value of the color space.</param>
        /// <param name="range">The Range value of the color space.</param>
        internal LabColor(double l, double a, double b, double[] whitePoint, double[] blackPoint, double[] range)
        {
            // Components are stored as given; the range clamp is applied only in ToColor, so L, A
            // and B can lie outside the range.
            this.L = l;
            this.A = a;
            this.B = b;
            this.lab = new Lab
            {
                WhitePoint = whitePoint,
                BlackPoint = blackPoint,
                Range = range
            };
        }

        /// <summary>
        /// Gets or sets the lightness component.
        /// </summary>
        public double L { get; set; }

        /// <summary>
        /// Gets or sets the second chromaticity component.
        /// </summary>
        public double A { get; set; }

        /// <summary>
        /// Gets or sets the third chromaticity component.
        /// </summary>
        public double B { get; set; }

        /// <summary>
        /// Gets or sets the White Point value of the color space.
        /// </summary>
        public double[] WhitePoint
        {
            get
            {
                // Read and write through the shared lab, so a new value shows up in ColorSpace and
                // in Equals.
                return this.lab.WhitePoint;
            }
            set
            {
                this.lab.WhitePoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the Range value of the color space.
        /// </summary>
        public double[] Range
        {
            get
            {
                return this.lab.Range;
            }
            set
            {
                this.lab.Range = value;
            }
        }

        /// <summary>
        /// Set only through the internal constructor.
        /// </summary>
        internal double[] BlackPoint
        {
            get { return this.lab.BlackPoint; }
        }

        internal override ColorSpaceBase ColorSpace
        {
            get { return this.lab; }
        }

        internal override bool IsTransparent
        {
            // Lab colors have no alpha, so they are always treated as opaque.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the current LAB color is equal with the specified color.
        /// The method checks the properties of the objects.
        /// </summary>
        /// <param name="other">The color to compare.</param>
        /// <returns>True if the parameter is LabColor and it is equal to the current color; otherwise - false.</returns>
        public override bool Equals(ColorBase other)
        {
            LabColor otherColor = other as LabColor;

            if (otherColor == null)
            {
                return false;
            }

            // Exact double comparison, so values that differ only by rounding are unequal; the
            // color space is compared only after the components match.
            if (this.L == otherColor.L && this.A == otherColor.A && this.B == otherColor.B)
            {
                return this.lab.Equals(otherColor.lab);
            }

            return false;
        }

        internal override int GetHashCodeInternal()
        {
            // The white point and range are left out, which still keeps equal colors on equal
            // hashes, since Equals also requires equal L, A and B.
            return ObjectExtensions.CombineHashCodes(this.L.GetHashCodeOrZero(), this.A.GetHashCodeOrZero(), this.B.GetHashCodeOrZero());
        }

        /// <summary>
        /// Only a and b are clamped; L goes to the conversion unchanged.
        /// </summary>
        internal override Color ToColor()
        {
            double l = this.L;
            double a = this.A;
            double b = this.B;

            //According to section 4.5.4 of the PDF Specification from 2008, it is essential to limit the values to the range if the range is set.
            this.AdjustAccordingRange(ref a, ref b);

            Color color = Color.FromLab(l, a, b, this.WhitePoint);
            return color;
        }

        /// <summary>
        /// Explicit interface path that applies the same clamping as ToColor.
        /// </summary>
        Color ISolidColor.ToRgbColor()
        {
            return this.ToColor();
        }

        private void AdjustAccordingRange(ref double a, ref double b)
        {
            // Range needs at least four entries in the order a minimum, a maximum, b minimum, b
            // maximum.
            double a_min = this.Range[0];
            double a_max = this.Range[1];
            double b_min = this.Range[2];
            double b_max = this.Range[3];

            // With range {-100, 100, -100, 100}, a = 150 becomes 100 and b = -120 becomes -100. If
            // a minimum is above the maximum, the maximum wins.
            a = Math.Min(Math.Max(a, a_min), a_max);
            b = Math.Min(Math.Max(b, b_min), b_max);
        }
    }
}
