/*
 * Computes a Type 3 glyph's bounding box. The glyph's own box is used when its source has one.
 * Otherwise the font-wide box is returned, which may also be null.
 */
using System.Windows;
using Telerik.Windows.Documents.Fixed.Fonts.Glyphs;

namespace Telerik.Windows.Documents.Fixed.Fonts.Utils
{
   internal static class Type3FontGlyphExtensions
    {
        internal static Rect? CalculateActualGlyphBoundingBox(this IType3FontGlyph glyph)
        {
            Type3FontGlyphSource type3FontGlyphSource = glyph.GlyphSource;
            Rect? glyphBoundingBox = type3FontGlyphSource.GlyphBoundingBox;
            if (glyphBoundingBox.HasValue)
            {
                return glyphBoundingBox.Value;
            }

            return type3FontGlyphSource.FontBoundingBox;
        }
    }
}
