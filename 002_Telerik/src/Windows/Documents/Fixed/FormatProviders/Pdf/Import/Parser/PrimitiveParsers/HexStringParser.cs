/*
 * Accumulates hex digits byte by byte. On Complete it converts them to bytes and pushes a
 * PdfHexString carrying the context's decryption flag and current indirect reference.
 */
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PrimitiveParsers
{
    class HexStringParser
    {
        private readonly PostScriptReader parser;
        private readonly StringBuilder token;

        public HexStringParser(PostScriptReader parser)
        {
            Guard.ThrowExceptionIfNull(parser, "parser");

            this.parser = parser;
            this.token = new StringBuilder();
        }

        public virtual void Append(PostScriptReaderArgs args)
        {
            // Non-hex bytes such as whitespace are skipped.
            if (Characters.IsHexChar(args.Byte))
            {
                this.token.Append((char)args.Byte);
            }
        }

        public void Complete(PostScriptReaderArgs args)
        {
            Guard.ThrowExceptionIfNull(args, "args");

            // An odd digit count is padded with a trailing 0, so "ABC" is read as "ABC0", giving
            // bytes 0xAB and 0xC0.
            if (this.token.Length % 2 == 1)
            {
                this.token.Append("0");
            }

            string hexString = this.token.ToString();
            var value = BytesHelper.ToByteArray(hexString);
            var hexObject = new PdfHexString(value, args.Context.ShouldDecryptString, args.Context.CurrentIndirectReference);
            
            this.parser.PushToken(hexObject);
            // Cleared so the same instance can parse the next hex string.
            this.token.Clear();
        }
    }
}
