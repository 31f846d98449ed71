/*
 * Type 3 glyph that adds a glyph source and a matrix position to the base glyph.
 */
using Telerik.Windows.Documents.Core.Fonts.Glyphs;
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Fonts.Glyphs
{
    internal interface IType3FontGlyph : IGlyph
    {
        Type3FontGlyphSource GlyphSource { get; }

        MatrixPosition Position { get; }
    }
}
