/*
 * Builds PDF arrays: Start opens a new token collection on the reader, and End pops it and pushes
 * a PdfArray.
 */
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PrimitiveParsers
{
    class ArrayParser
    {
        private readonly PostScriptReader parser;
        public ArrayParser(PostScriptReader parser)
        {
            Guard.ThrowExceptionIfNull(parser, "parser");

            this.parser = parser;
        }

        public void Start()
        {
            this.parser.PushCollection();
        }

        public void End()
        {
            // Enumerating the popped stack yields the last element first, so it is reversed to
            // restore source order.
            var value = this.parser.PopCollection().Reverse();
            this.parser.PushToken(new PdfArray(value));
        }
    }
}
