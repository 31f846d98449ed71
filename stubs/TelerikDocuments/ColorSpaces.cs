// Stands in for the colour model of Telerik Document Processing that the fragment's LabColor and
// pixel containers build on: the colour base, the CIE Lab colour space and an ARGB colour with
// the Lab and grey conversions.
namespace Telerik.Windows.Documents.Core.Imaging
{
    using System;

    public struct Color
    {
        public Color(byte a, byte r, byte g, byte b)
        {
            this.A = a;
            this.R = r;
            this.G = g;
            this.B = b;
        }

        public byte A { get; private set; }
        public byte R { get; private set; }
        public byte G { get; private set; }
        public byte B { get; private set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color(a, r, g, b);
        }

        public static Color FromGray(byte gray)
        {
            return new Color(255, gray, gray, gray);
        }

        // CIE L*a*b* relative to the white point, through XYZ, to sRGB (D65 primaries, sRGB gamma).
        public static Color FromLab(double l, double a, double b, double[] whitePoint)
        {
            double fy = (l + 16) / 116;
            double fx = fy + a / 500;
            double fz = fy - b / 200;
            double x = whitePoint[0] * InverseF(fx);
            double y = whitePoint[1] * InverseF(fy);
            double z = whitePoint[2] * InverseF(fz);
            double red = 3.2406 * x - 1.5372 * y - 0.4986 * z;
            double green = -0.9689 * x + 1.8758 * y + 0.0415 * z;
            double blue = 0.0557 * x - 0.2040 * y + 1.0570 * z;
            return new Color(255, ToByte(red), ToByte(green), ToByte(blue));
        }

        public byte GetGrayComponent()
        {
            return (byte)Math.Round(0.3 * this.R + 0.59 * this.G + 0.11 * this.B);
        }

        private static double InverseF(double t)
        {
            const double delta = 6.0 / 29;
            return t > delta ? t * t * t : 3 * delta * delta * (t - 4.0 / 29);
        }

        private static byte ToByte(double linear)
        {
            double c = linear <= 0.0031308 ? 12.92 * linear : 1.055 * Math.Pow(linear, 1 / 2.4) - 0.055;
            return (byte)Math.Round(255 * Math.Min(1, Math.Max(0, c)));
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    using System;
    using System.Linq;
    using Telerik.Windows.Documents.Core.Imaging;

    public abstract partial class ColorBase
    {
        internal virtual ColorSpaceBase ColorSpace { get { return null; } }

        internal virtual bool IsTransparent { get { return false; } }

        public virtual bool Equals(ColorBase other)
        {
            return ReferenceEquals(this, other);
        }

        internal virtual int GetHashCodeInternal()
        {
            return 0;
        }

        internal virtual Color ToColor()
        {
            return default(Color);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ColorBase);
        }

        public override int GetHashCode()
        {
            return this.GetHashCodeInternal();
        }
    }

    internal class Lab : ColorSpaceBase
    {
        public static readonly double[] DefaultWhitePoint = { 0.9505, 1.0, 1.089 };
        public static readonly double[] DefaultBlackPoint = { 0, 0, 0 };
        public static readonly double[] DefaultRange = { -100, 100, -100, 100 };

        public Lab()
        {
            this.WhitePoint = DefaultWhitePoint;
            this.BlackPoint = DefaultBlackPoint;
            this.Range = DefaultRange;
        }

        public double[] WhitePoint { get; set; }

        public double[] BlackPoint { get; set; }

        public double[] Range { get; set; }

        public override bool Equals(object obj)
        {
            Lab other = obj as Lab;
            return other != null && other.WhitePoint.SequenceEqual(this.WhitePoint) && other.BlackPoint.SequenceEqual(this.BlackPoint) && other.Range.SequenceEqual(this.Range);
        }

        public override int GetHashCode()
        {
            return this.WhitePoint.Concat(this.BlackPoint).Concat(this.Range).Aggregate(17, (h, v) => h * 31 + v.GetHashCode());
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces
{
    using System.Linq;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

    internal static class ColorSpaceArrayExtensions
    {
        public static PdfArray ToPdfArray(this double[] values)
        {
            PdfArray array = new PdfArray();
            foreach (double value in values) array.Add(new PdfReal(value));
            return array;
        }
    }
}
