/*
 * Holds one glyph of a Type 3 font. Each instance creates one glyph source and one matrix position
 * in its constructor and hands them out through getters. GetWidth prefers the source's own width
 * and falls back to the font's width for a character code.
 */
using Telerik.Windows.Documents.Core.Fonts.Glyphs;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Fonts;

namespace Telerik.Windows.Documents.Fixed.Fonts.Glyphs
{
    class Type3FontGlyph : IGlyph, IType3FontGlyph
    {
        private readonly Type3FontGlyphSource glyphSource;
        private readonly MatrixPosition position;

        public Type3FontGlyph()
        {
            this.position = new MatrixPosition();
            this.glyphSource = new Type3FontGlyphSource();
        }

        public Type3FontGlyphSource GlyphSource
        {
            get
            {
                return this.glyphSource;
            }
        }

        public MatrixPosition Position
        {
            get
            {
                return this.position;
            }
        }

        public ushort GlyphId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// A nonzero source width always wins. A width of exactly 0 is replaced only when a font is
        /// supplied, and then by the font's width for charCode. Example: source width 0 and font
        /// width 500 give 500; source width 250 gives 250; source width 0 with no font gives 0.
        /// </summary>
        public double GetWidth(FontBase font = null, CharCode charCode = null)
        {
            double width = this.GlyphSource.Width;

            if (width == 0 && font != null)
            {
                double widthFromFont = font.GetWidth(charCode);

                if (width != widthFromFont)
                {
                    width = widthFromFont;
                }
            }

            return width;
        }
    }
}
