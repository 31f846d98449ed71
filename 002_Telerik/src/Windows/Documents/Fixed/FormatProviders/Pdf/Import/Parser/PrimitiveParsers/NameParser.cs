/*
 * Gathers the characters of a PDF name. On Complete it strips escape sequences, pushes the
 * resulting PdfName and clears the buffer for the next name.
 */
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PrimitiveParsers
{
    internal class NameParser
    {
        private readonly PostScriptReader parser;
        private readonly StringBuilder token;

        public NameParser(PostScriptReader parser)
        {
            Guard.ThrowExceptionIfNull(parser, "parser");

            this.parser = parser;
            this.token = new StringBuilder();
        }

        public void Append(PostScriptReaderArgs args)
        {
            // Each byte becomes one char, with no multi-byte decoding.
            this.token.Append((char)args.Byte);
        }

        public void Complete(PostScriptReaderArgs args)
        {
            string strippedName = PdfNames.StripEscape(this.token);
            var name = new PdfName(strippedName);
            this.parser.PushToken(name);
            this.token.Clear();
        }
    }
}
