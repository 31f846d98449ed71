/*
 * A shared buffer size of 1024 for PDF utility code.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities
{
    static class Constants
    {
        public const int BufferSize = 1024;
    }
}
