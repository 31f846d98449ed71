/*
 * Builds numeric tokens. Start seeds the buffer with a sign, and Append adds characters and notes
 * whether a decimal separator appeared. Complete parses the text as a PdfReal or PdfInt and resets
 * for the next number. IsNumber lets the caller test whether a byte continues the number: a digit,
 * or the first decimal separator.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Utilities;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PrimitiveParsers
{
    class NumberParser
    {
        private const char RightToLeftMarker = '\u200E';

        private readonly PostScriptReader parser;
        private readonly StringBuilder token;
        private bool isDouble;

        public NumberParser(PostScriptReader parser)
        {
            Guard.ThrowExceptionIfNull(parser, "parser");

            this.parser = parser;
            this.token = new StringBuilder();
            this.isDouble = false;
        }

        public void Start(char sign)
        {
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
            char[] negativeSignChars = cultureInfo.NumberFormat.NegativeSign.ToCharArray();
            // When the current culture is right-to-left and its negative sign starts with this
            // marker, the marker is prefixed so the culture-based parse in Complete sees the same
            // sign form.
            if (cultureInfo.TextInfo.IsRightToLeft && negativeSignChars[0].Equals(RightToLeftMarker))
            {
                this.token.Append(RightToLeftMarker);
            }

            this.token.Append(sign);
        }

        public virtual void Append(PostScriptReaderArgs args)
        {
            char c = (char)args.Byte;
            this.token.Append(c);
            // Separators are tested against the invariant culture, while parsing below uses
            // PdfHelper.CurrentCultureInfo.
            this.isDouble = this.isDouble || PdfHelper.InvariantCultureInfo.IsDecimalSeparator(c);
        }

        public void Complete()
        {
            // Any decimal separator selects a real: "-3.5" becomes a PdfReal and "42" a PdfInt.
            if (this.isDouble)
            {
                double result;
                PdfHelper.CurrentCultureInfo.TryParseDouble(this.token.ToString(), out result);
                this.parser.PushToken(new PdfReal(result));
            }
            else
            {
                int result;
                PdfHelper.CurrentCultureInfo.TryParseInt(this.token.ToString(), out result);
                this.parser.PushToken(new PdfInt(result));
            }

            this.token.Clear();
            // Reset so the next number starts as an integer.
            this.isDouble = false;
        }

        public bool IsNumber(PostScriptReaderArgs args)
        {
            // Once a separator has been seen, another one returns false, so "1.2.3" does not
            // continue past "1.2".
            return char.IsDigit((char)args.Byte) ||
                (!this.isDouble && PdfHelper.InvariantCultureInfo.IsDecimalSeparator((char)args.Byte));
        }
    }
}
