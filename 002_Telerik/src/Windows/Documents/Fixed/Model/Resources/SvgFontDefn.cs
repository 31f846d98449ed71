/*
 * Adapts a document font to the SVG renderer's font interface, turning text into glyph outlines
 * and measurements. GeneratePathGeometries lays out the text one character at a time: it builds a
 * text fragment with this font and the simulation flags, places each glyph outline through the
 * font matrix and a running text matrix, then advances that matrix by the glyph's measured width.
 * AddStringToPath merges those per-glyph outlines into the caller's geometry, and
 * MeasureCharacters returns one box per glyph. MeasureString sums advance widths without building
 * outlines and reports the ascent as its height.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telerik.Imaging.Svg;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Editing.Layout;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Text;
using Telerik.Windows.Documents.Fixed.Shapes;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text;
using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.Glyphs;
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    class SvgFontDefn : IFontDefn
    {
        /// <summary>
        /// Source of glyphs, widths and the font program; Size supplies the scale applied to them.
        /// </summary>
        readonly FontBase font;
        public SvgFontDefn(FontBase font, double fontSize, bool isItalicSimulation, bool isBoldSimulation)
        {
            this.font = font;
            this.Size = fontSize;
            IsItalicSimulation = isItalicSimulation;
            IsBoldSimulation = isBoldSimulation;
        }

        public double Size { get; private set; }

        public bool IsItalicSimulation { get; private set; }

        public bool IsBoldSimulation { get; private set; }

        /// <summary>
        /// Merges every glyph's figures into the one geometry passed in, so the caller gets a
        /// single path for the whole string; the renderer is not used.
        /// </summary>
        public void AddStringToPath(ISvgRenderer renderer, PathGeometry geometry, string text, Point location)
        {
            List<PathGeometry> pathGeometries = this.GeneratePathGeometries(text, location);
            foreach (PathGeometry glyphsGeometry in pathGeometries)
            {
                geometry.Figures.AddRange(glyphsGeometry.Figures);
            }
        }

        List<PathGeometry> GeneratePathGeometries(string text, Point location)
        {
            TextFragment textFragmentLayoutElement = new TextFragment(text);
            textFragmentLayoutElement.Font = this.font;
            textFragmentLayoutElement.TextProperties.IsItalicSimulation = this.IsItalicSimulation;
            textFragmentLayoutElement.TextProperties.IsBoldSimulation = this.IsBoldSimulation;

            // Computed once before the loop because it depends only on the fragment's font
            // settings, not on the character.
            System.Windows.Media.Matrix fontMatrix = textFragmentLayoutElement.CalculateFontMatrix();
            var textCollection = textFragmentLayoutElement.TextCollection;
            ReadOnlyCollection<CharInfo> charInfos = textCollection.Characters;

            System.Windows.Media.Matrix textMatrix = new System.Windows.Media.Matrix();
            // The pen starts one font size below location, so location marks the top of the line
            // rather than the baseline: location (10, 20) at size 12 starts at (10, 32).
            textMatrix.Translate(location.X, location.Y + this.Size);

            List<PathGeometry> pathGeometries = new List<PathGeometry>();
            for (int i = 0; i < charInfos.Count; ++i)
            {
                CharInfo charInfo = charInfos[i];
                CharCode charCode = charInfo.CharCode;

                // Font matrix first, then the current text matrix, places this glyph at the
                // current pen position.
                System.Windows.Media.Matrix charTransform = fontMatrix * textMatrix;
                // The cast requires the font's cached glyph to expose outlines; any other glyph
                // type throws InvalidCastException here.
                IPathGlyph pathGlyph = (IPathGlyph)this.font.GetCachedGlyph(charCode);
                double width = pathGlyph.GetWidth(this.font, charCode);

                IFontProgram fontProgram = this.font.ActualFontSource as IFontProgram;
                // Fills the glyph's outlines for this size before they are read below; the
                // returned success flag is ignored.
                GlyphUtils.TryLoadPathGlyph(pathGlyph, this.Size, fontProgram);

                PathGeometry pathGeometry = new PathGeometry();
                foreach (Core.Shapes.PathFigure figure in pathGlyph.Outlines)
                {
                    Fixed.Model.Graphics.PathFigure pathFigure = figure.ToCoreFigure();
                    pathFigure.Transform(charTransform);
                    pathGeometry.Figures.Add(pathFigure);
                }
                // One geometry is added per character even when it has no figures, which keeps the
                // list aligned with the characters for MeasureCharacters.
                pathGeometries.Add(pathGeometry);

                // The advance includes the fragment's word spacing, character spacing and
                // horizontal scaling, and the text matrix is then translated by it for the next
                // glyph.
                double glyphWidth = TextFragmentLayoutElement.MeasureWidth(width, charCode, this.font, this.Size, textFragmentLayoutElement.WordSpacing, textFragmentLayoutElement.CharacterSpacing, textFragmentLayoutElement.HorizontalScaling);
                textMatrix = TranslateText.GetTranslatedTextMatrix(textMatrix, glyphWidth);
            }

            return pathGeometries;
        }

        public IList<Rect> MeasureCharacters(ISvgRenderer renderer, string text)
        {
            // Laying out at the origin makes each box relative to the string's start, including
            // the one-font-size downward offset.
            List<PathGeometry> pathGeometries = this.GeneratePathGeometries(text, new Point());
            List<Rect> result = new List<Rect>();
            for (int i = 0; i < pathGeometries.Count; i++)
            {
                PathGeometry pathGeometry = pathGeometries[i];
                // A glyph with no outline gets an empty Rect rather than the geometry's bounds, so
                // the result still has one entry per character.
                if (pathGeometry.Figures.Count > 0)
                {
                    result.Add(pathGeometry.Bounds);
                }
                else
                {
                    result.Add(new Rect());
                }
            }
            return result;
        }

        public System.Windows.Size MeasureString(ISvgRenderer renderer, string text)
        {
            // Width is the sum of advance widths rather than outline extents, so glyphs without
            // ink, such as spaces, still add to it.
            double width = 0;
            TextFragment textFragmentLayoutElement = new TextFragment(text);
            textFragmentLayoutElement.Font = this.font;

            var textCollection = textFragmentLayoutElement.TextCollection;
            ReadOnlyCollection<CharInfo> charInfos = textCollection.Characters;
            for (int i = 0; i < charInfos.Count; ++i)
            {
                CharInfo charInfo = charInfos[i];
                CharCode charCode = charInfo.CharCode;

                IGlyph glyph = this.font.GetCachedGlyph(charCode);
                double glyphWidth = glyph.GetWidth(this.font, charCode);

                double textWidth = TextFragmentLayoutElement.MeasureWidth(glyphWidth, charCode, this.font, this.Size, textFragmentLayoutElement.WordSpacing, textFragmentLayoutElement.CharacterSpacing, textFragmentLayoutElement.HorizontalScaling);
                width = width + textWidth;
            }

            // Height is the ascent only, not a full line height including descent.
            return new System.Windows.Size(width, this.Ascent(renderer));
        }

        public double Ascent(ISvgRenderer renderer)
        {
            // The baseline offset at this size serves as the ascent; the renderer is not used.
            double fontAscent = TextFragmentLayoutElement.GetBaselineOffset(this.font, this.Size);
            return fontAscent;
        }

        /// <summary>
        /// Holds no resources of its own, so disposing does nothing.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
