/*
 * Represents one colour in a CIE Lab colour space as three PDF reals, together with the space's
 * white point, black point and range arrays. The constructors chain down to the one taking PDF
 * objects, filling in library defaults for anything omitted. ToColor turns the stored values into
 * a LabColor model object on import. WriteOverride writes only the three components, and
 * CopyPropertiesFromOverride updates only those three from a model colour, leaving the space
 * arrays as they were.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces
{
    internal class LabColorObject : ColorObjectBase
    {
        /// <summary>
        /// Starts at L = A = B = 0 with the default white point, black point and range.
        /// </summary>
        public LabColorObject()
            : this(0, 0, 0, Documents.Fixed.Model.ColorSpaces.Lab.DefaultWhitePoint, Documents.Fixed.Model.ColorSpaces.Lab.DefaultBlackPoint, Documents.Fixed.Model.ColorSpaces.Lab.DefaultRange)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabColorObject"/> class.
        /// </summary>
        /// <param name="whitePoint">Array of three values</param>
        /// <param name="blackPoint">Array of three values</param>
        /// <param name="range">Array of four values</param>
        public LabColorObject(double l, double a, double b, double[] whitePoint, double[] blackPoint, double[] range)
            : this(new PdfReal(l), new PdfReal(a), new PdfReal(b), whitePoint.ToPdfArray(), blackPoint.ToPdfArray(), range.ToPdfArray())
        {
        }

        public LabColorObject(PdfReal l, PdfReal a, PdfReal b)
            : this(l, a, b, Documents.Fixed.Model.ColorSpaces.Lab.DefaultWhitePoint.ToPdfArray(), Documents.Fixed.Model.ColorSpaces.Lab.DefaultBlackPoint.ToPdfArray(), Documents.Fixed.Model.ColorSpaces.Lab.DefaultRange.ToPdfArray())
        {
        }

        /// <summary>
        /// Every other constructor ends here, and the arguments are stored as given, with no check
        /// of the array lengths.
        /// </summary>
        public LabColorObject(PdfReal l, PdfReal a, PdfReal b, PdfArray whitePoint, PdfArray blackPoint, PdfArray range)
        {
            this.L = l;
            this.A = a;
            this.B = b;
            this.WhitePoint = whitePoint;
            this.BlackPoint = blackPoint;
            this.Range = range;
        }

        public PdfReal L { get; set; }

        public PdfReal A { get; set; }

        public PdfReal B { get; set; }

        public PdfArray WhitePoint { get; set; }

        public PdfArray BlackPoint { get; set; }

        public PdfArray Range { get; set; }

        public override ColorBase ToColor(PostScriptReader reader, IPdfContentImportContext context)
        {
            double l = this.L.Value;
            double a = this.A.Value;
            double b = this.B.Value;
            double[] whitePoint = this.WhitePoint.ToDoubleArray();
            // A null BlackPoint or Range falls back to the defaults, but WhitePoint gets no such
            // fallback.
            double[] blackPoint = this.BlackPoint != null ? this.BlackPoint.ToDoubleArray() : Documents.Fixed.Model.ColorSpaces.Lab.DefaultBlackPoint;
            double[] range = this.Range != null ? this.Range.ToDoubleArray() : Documents.Fixed.Model.ColorSpaces.Lab.DefaultRange;

            return new LabColor(l, a, b, whitePoint, blackPoint, range);
        }

        protected override void WriteOverride(PdfWriter writer, IPdfExportContext context)
        {
            // Only the three components are written, with separators so a reader can tell the
            // numbers apart; the white point, black point and range do not appear in this output.
            this.L.Write(writer, context);
            writer.WriteSeparator();
            this.A.Write(writer, context);
            writer.WriteSeparator();
            this.B.Write(writer, context);
        }

        protected override void CopyPropertiesFromOverride(IPdfContentExportContext context, ColorBase color)
        {
            // The cast throws InvalidCastException if the colour is not a LabColor. The white
            // point, black point and range are not taken from it.
            LabColor labColor = (LabColor)color;
            this.L = labColor.L.ToPdfReal();
            this.A = labColor.A.ToPdfReal();
            this.B = labColor.B.ToPdfReal();
        }
    }
}
