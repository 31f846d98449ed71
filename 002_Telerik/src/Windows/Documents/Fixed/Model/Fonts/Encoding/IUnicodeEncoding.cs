/*
 * Adds a try-pattern lookup of the Unicode string for a character code.
 */
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal interface IUnicodeEncoding : IEncoding
    {
        bool TryGetUnicode(CharCode code, out string unicode);
    }
}
