/*
 * The sealed object-based Write casts the element to T and forwards it to WriteOverride, so an
 * element of any other type throws InvalidCastException.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal abstract class ContentElementWriter<T> : ContentElementWriterBase
    {
        public sealed override void Write(PdfWriter writer, IPdfContentExportContext context, object element)
        {
            this.WriteOverride(writer, context, (T)element);
        }

        protected abstract void WriteOverride(PdfWriter writer, IPdfContentExportContext context, T element);
    }
}
