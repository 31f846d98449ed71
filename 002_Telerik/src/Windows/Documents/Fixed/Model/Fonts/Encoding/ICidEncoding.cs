/*
 * Adds a try-pattern lookup of the CID for a character code.
 */
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal interface ICidEncoding : IEncoding
    {
        bool TryGetCidCode(CharCode code, out int cid);
    }
}
