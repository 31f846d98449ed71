/*
 * Holds an RGB color as three PdfReal components and converts it to and from the model RgbColor.
 * ToColor maps each real to a byte, and CopyPropertiesFromOverride maps the bytes back,
 * overwriting all three fields. WriteOverride emits the components as R, G, B, and ToPdfArray
 * wraps them in an array in the same order. The fields are public and mutable, so any holder can
 * change them between calls.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces
{
    internal class RgbColorObject : ColorObjectBase
    {
        public PdfReal R;

        public PdfReal G;

        public PdfReal B;

        /// <summary>
        /// Defaults to all three components zero.
        /// </summary>
        public RgbColorObject()
            : this(0d, 0d, 0d)
        {
        }

        public RgbColorObject(double r, double g, double b)
            : this(new PdfReal(r), new PdfReal(g), new PdfReal(b))
        {
        }

        public RgbColorObject(PdfReal r, PdfReal g, PdfReal b)
        {
            this.R = r;
            this.G = g;
            this.B = b;
        }

        public override ColorBase ToColor(PostScriptReader reader, IPdfContentImportContext context)
        {
            RgbColor color = new RgbColor()
            {
                R = ConvertToByte(this.R),
                G = ConvertToByte(this.G),
                B = ConvertToByte(this.B),
            };

            return color;
        }

        protected override void CopyPropertiesFromOverride(IPdfContentExportContext context, ColorBase color)
        {
            // Throws InvalidCastException if the given color is not an RgbColor.
            RgbColor rgbColor = (RgbColor)color;

            this.R = ConvertFromByte(rgbColor.R);
            this.G = ConvertFromByte(rgbColor.G);
            this.B = ConvertFromByte(rgbColor.B);
        }

        protected override void WriteOverride(PdfWriter writer, IPdfExportContext context)
        {
            // For components (0, 0.5, 1), three numbers are written in that order with one
            // separator between each pair and none after the last.
            this.R.Write(writer, context);
            writer.WriteSeparator();
            this.G.Write(writer, context);
            writer.WriteSeparator();
            this.B.Write(writer, context);
        }

        /// <summary>
        /// Converts to pdf array.
        /// </summary>
        public override PdfArray ToPdfArray()
        {
            // A new array on each call, holding the current component objects in R, G, B order.
            return new PdfArray(new IPdfPrimitive[] { this.R, this.G, this.B });
        }
    }
}
