/*
 * Single-byte encoding that maps each byte to a glyph name, with a named-encoding flag, a base
 * encoding name and a Differences property.
 */
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal interface ISimpleEncoding
    {
        bool IsNamedEncoding { get; }

        string BaseEncodingName { get; }

        PdfProperty<DifferencesRanges> Differences { get; }

        string GetName(byte b);
    }
}
