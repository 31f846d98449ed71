using System;
using System.Linq;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    enum StringType
    {
        ASCII,

        /// <summary>
        /// Pdf Byte string type. It is a string which can be composed of ANSI symbols and unicode symbols.
        /// Which encoding is used from the below listed ones depends on the first two bytes of the string.
        /// </summary>
        Byte,

        /// <summary>
        /// UTF-encoded and PDFDocEncoded text strings are the variants the Byte summary refers to.
        /// </summary>
        UTFEncodedTextString,

        PDfDocEncodedTextString,

        PDFDocEncoded
    }
}
