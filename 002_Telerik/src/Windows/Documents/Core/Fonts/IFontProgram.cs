/*
 * Loads a path glyph's outlines for the given font size.
 */
using Telerik.Windows.Documents.Core.Fonts.Glyphs;

namespace Telerik.Windows.Documents.Core.Fonts
{
    internal interface IFontProgram
    {
        void LoadGlyphOutlines(IPathGlyph glyph, double fontSize);
    } 
}
