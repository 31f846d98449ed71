/*
 * Base for color spaces whose components are plain real numbers. The sealed public GetColor turns
 * each entry of the PDF component array into a PdfReal. It does this with the converter registered
 * for PdfReal, and subclasses build the color from the resulting typed array.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces
{
    internal abstract class PdfRealColorSpaceObject : ColorSpaceObject
    {
        protected abstract ColorObjectBase GetColor(IPdfContentImportContext context, PostScriptReader reader, PdfReal[] components);

        public sealed override ColorObjectBase GetColor(IPdfContentImportContext context, PostScriptReader reader, PdfArray components)
        {
            // Looked up once per call from the array's own descriptor provider, then reused for
            // every component.
            IConverter converter = components.PdfObjectDescriptorProvider.GetPdfObjectDescriptor<PdfReal>().Converter;
            // Sized to the input so component order and count are kept; an empty array yields an
            // empty PdfReal[] that is still passed on.
            PdfReal[] reals = new PdfReal[components.Count];
            for (int i = 0; i < components.Count; i++)
            {
                // The cast throws InvalidCastException if the converter returns something other
                // than a PdfReal.
                reals[i] = (PdfReal)converter.Convert(typeof(PdfReal), reader, context.Owner, components[i]);
            }

            return this.GetColor(context, reader, reals);
        }
    }
}
