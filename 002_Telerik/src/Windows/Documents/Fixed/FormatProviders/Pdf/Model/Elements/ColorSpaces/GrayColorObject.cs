/*
 * Wraps one gray component as a PDF real number so a gray color can move between the PDF model and
 * the document model. On import, ToColor turns the component into a byte and builds a GrayColor
 * from it. On export, CopyPropertiesFromOverride does the reverse from an existing GrayColor, and
 * the component is then written out alone or as a one-element array.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces
{
    internal class GrayColorObject : ColorObjectBase
    {
        /// <summary>
        /// With no argument the component starts at 0.
        /// </summary>
        public GrayColorObject()
            : this(0d)
        {
        }

        public GrayColorObject(double g)
            : this(new PdfReal(g))
        {
        }

        public GrayColorObject(PdfReal g)
        {
            this.G = g;
        }

        public PdfReal G { get; set; }

        public override ColorBase ToColor(PostScriptReader reader, IPdfContentImportContext context)
        {
            byte g = ColorObjectBase.ConvertToByte(this.G);
            return new GrayColor(g);
        }

        protected override void CopyPropertiesFromOverride(IPdfContentExportContext context, ColorBase color)
        {
            // The cast throws InvalidCastException if this object is given any color other than a
            // GrayColor.
            GrayColor grayColor = (GrayColor)color;
            this.G = ColorObjectBase.ConvertFromByte(grayColor.G);
        }

        public override PdfArray ToPdfArray()
        {
            // The array holds exactly one entry, since a gray color has a single component.
            return new PdfArray(new IPdfPrimitive[] { this.G });
        }

        protected override void WriteOverride(PdfWriter writer, IPdfExportContext context)
        {
            this.G.Write(writer, context);
        }
    }
}
