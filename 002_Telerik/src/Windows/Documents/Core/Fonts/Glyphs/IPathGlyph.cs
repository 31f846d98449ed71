/*
 * Extends a glyph with an advance width, horizontal and vertical kerning points and an outline
 * collection.
 */
using System.Windows;

namespace Telerik.Windows.Documents.Core.Fonts.Glyphs
{
    internal interface IPathGlyph : IGlyph
    {
        double AdvancedWidth { get; set; }

        Point HorizontalKerning { get; set; }

        GlyphOutlinesCollection Outlines { get; set; }

        Point VerticalKerning { get; set; }
    }
}
