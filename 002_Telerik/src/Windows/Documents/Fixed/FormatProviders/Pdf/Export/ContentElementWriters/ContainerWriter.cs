/*
 * Writes a root container's content by handing each child element, in list order, to the shared
 * WriteElement path with the same writer and context.
 */
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal class ContainerWriter : ContentElementWriter<IContentRootElement>
    {
        protected override void WriteOverride(PdfWriter writer, IPdfContentExportContext context, IContentRootElement container)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(container, "container");

            // Count is read again on each pass, and an empty container writes nothing.
            for (int i = 0; i < container.Content.Count; i++)
            {
                ContentElementBase content = container.Content[i];
                WriteElement(writer, context, content);
            }
        }
    }
}
