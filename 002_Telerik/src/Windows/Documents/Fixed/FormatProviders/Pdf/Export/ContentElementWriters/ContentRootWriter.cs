/*
 * Writes the content root by passing each of its root elements, in order, to the writer that
 * matches it.
 */
using System.Collections.ObjectModel;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal class ContentRootWriter : ContentElementWriter<IContentRootElement>
    {
        protected override void WriteOverride(PdfWriter writer, IPdfContentExportContext context, IContentRootElement element)
        {
            // The guard compares the element with context.ContentRoot, so only the context's own
            // root can be written.
            Guard.ThrowExceptionIfNotEqual(context.ContentRoot, element, "context.ContentRoot");

            ReadOnlyCollection<ContentElementBase> elements = context.GetRootElements();
            int count = elements.Count;
            for (int i = 0; i < count; i++) // Do not use foreach so as to not introduce allocations.
            {
                ContentElementBase rootElement = elements[i];

                // Clipping elements go through the same WriteElement dispatch as every other
                // element, and the loop then moves on to the next element.
                var clippingElement = rootElement as Clipping;
                if (clippingElement != null)
                {
                    WriteElement(writer, context, clippingElement);
                    continue;
                }

                WriteElement(writer, context, rootElement);
            }
        }
    }
}
