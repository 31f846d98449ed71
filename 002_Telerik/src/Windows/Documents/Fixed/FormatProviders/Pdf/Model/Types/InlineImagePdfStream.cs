/*
 * Represents an inline image stream in an imported PDF, whose byte count is worked out by scanning
 * the content rather than taken from a stored length. Its raw data is read, then decrypted through
 * the import context before being returned.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    using System.IO;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords;

    internal class InlineImagePdfStream : PdfStreamBase
    {
        public InlineImagePdfStream(IPdfImportContext context, Stream stream, PdfDictionary dictionary, PdfInt length, long offset)
            : base(context, stream, dictionary, length, offset)
        {
        }

        protected override byte[] ReadRawPdfDataOverride()
        {
            byte[] result = this.CalculateStreamLengthAndReadData();
            // The import context decrypts using this stream's current indirect reference, so
            // callers get decrypted bytes rather than the bytes as stored in the file.
            result = this.Context.DecryptStream(this.CurrentIndirectReference, result);
            return result;
        }

        protected override int CalculateLength(Reader reader)
        {
            // ImageDataKeyword finds the length from the reader's position and the image
            // dictionary, not from a length entry.
            int streamLength = ImageDataKeyword.CalculateStreamLength(reader, this.Dictionary);
            return streamLength;
        }
    }
}
