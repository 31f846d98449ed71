/*
 * Base of the content element writers; WriteElement finds a writer for an element and lets that
 * writer produce the output.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal abstract class ContentElementWriterBase
    {
        public static void WriteElement(PdfWriter writer, IPdfContentExportContext context, object element)
        {
            ContentElementWriterBase elementWriter;
            // An element for which no writer is found is skipped, with no output and no error.
            if (ContentElementWriters.TryGetWriter(element, out elementWriter))
            {
                elementWriter.Write(writer, context, element);
            }
        }

        public abstract void Write(PdfWriter writer, IPdfContentExportContext context, object element);
    }
}
