/*
 * Glyph contract with an id and name; width lookup takes an optional font and character code, both
 * defaulting to null.
 */
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Fonts;

namespace Telerik.Windows.Documents.Core.Fonts.Glyphs
{
    internal interface IGlyph
    {
        ushort GlyphId { get; set; }

        string Name { get; set; }

        double GetWidth(FontBase font = null, CharCode charCode = null);
    }
}
