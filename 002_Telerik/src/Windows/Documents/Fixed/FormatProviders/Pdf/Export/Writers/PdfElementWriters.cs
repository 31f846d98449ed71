/*
 * Holds one shared CMapWriter, created once and returned on every read of the property.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.Writers
{
    static class PdfElementWriters
    {
        readonly static CMapWriter cmapWriter = new CMapWriter();
        public static CMapWriter CMapWriter
        {
            get
            {
                return cmapWriter;
            }
        }
    }
}
