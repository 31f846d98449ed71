/*
 * Combines CID and Unicode lookups for one encoding, and splits a PDF string into the character
 * codes those lookups take.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal interface ICMapEncoding : ICidEncoding, IUnicodeEncoding
    {
        IList<CharCode> BuildCharCodes(PdfString s);
    }
}
