/*
 * Looks up Type 3 glyphs by name and tries to load a glyph's content at a font size.
 */
using Telerik.Windows.Documents.Fixed.Fonts.Glyphs;

namespace Telerik.Windows.Documents.Core.Fonts.Type3
{
    internal interface IType3FontGlyphDescription
    {
        bool TryGetGlyph(string glyphName, out IType3FontGlyph glyph);

        bool TryLoadGlyphContent(IType3FontGlyph glyph, double fontSize);
    }
}
