/*
 * Represents a PDF string written as hexadecimal. On export, the value goes through the export
 * context's encryption step, is turned into hex text, and is written between the hex start and end
 * delimiters. On import, the four-argument constructor records whether the string needs decryption
 * and which indirect reference it belongs to. ToString turns the stored bytes back into text.
 * Subclasses can change only the middle step, how the hex text is emitted, by overriding
 * WriteHexContent.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;

    internal class PdfHexString : PdfString
    {
        /// <summary>
        /// Only the four-argument constructor sets this field and IndirectReference. The other
        /// constructors leave it false and leave IndirectReference null.
        /// </summary>
        internal readonly bool ShouldDecryptString;

        internal readonly IndirectReference IndirectReference;

        public PdfHexString()
        {
        }

        public PdfHexString(byte[] initialValue)
            : base(initialValue)
        {
        }

        public PdfHexString(string initialValue, StringType stringType)
            : base(initialValue, stringType)
        {
        }

        public PdfHexString(byte[] initialValue, bool shouldDecryptString, IndirectReference indirectReference)
            : base(initialValue)
        {
            this.ShouldDecryptString = shouldDecryptString;
            this.IndirectReference = indirectReference;
        }

        public override StringObjectType StringObjectType
        {
            get { return StringObjectType.Hex; }
        }

        public override string ToString()
        {
            string content = GetString(this.Value);
            return content;
        }

        public override void Write(PdfWriter writer, IPdfExportContext context)
        {
            writer.Write(PdfNames.HexadecimalStringStart);

            // The hex text is built first, so an overriding WriteHexContent receives finished text
            // and the delimiters stay fixed.
            string hexContent = this.CreateHexContent(context);
            this.WriteHexContent(writer, context, hexContent);

            writer.Write(PdfNames.HexadecimalStringEnd);
        }

        internal string CreateHexContent(IPdfExportContext context)
        {
            byte[] plainBytes;
            // Any encryption the context applies happens before hex encoding, so the hex text
            // holds the bytes that come back in plainBytes.
            context.TryEncryptString(this.Value, out plainBytes);

            string result = BytesHelper.ToHexString(plainBytes);
            return result;
        }

        protected virtual void WriteHexContent(PdfWriter writer, IPdfExportContext context, string hexContent)
        {
            // The default writes the hex text unchanged, with nothing added between the
            // delimiters.
            writer.Write(hexContent);
        }
    }
}
