/*
 * Draws a text fragment in one of two ways. When its font's actual source is EmptyFontSource, the
 * whole fragment goes to the renderer in one call. Otherwise it is drawn glyph by glyph from a
 * font program or a Type 3 font. In the glyph case, a font matrix built from size, horizontal
 * scaling and rise is combined with a text matrix that advances by each character's measured
 * width. Type 3 glyphs are rendered as nested content, through wrapper helpers that apply this
 * fragment's text and geometry properties as parents.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.Glyphs;
using Telerik.Windows.Documents.Core.Fonts.Type3;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text;
using Telerik.Windows.Documents.Fixed.Fonts.Glyphs;
using Telerik.Windows.Documents.Fixed.Fonts.Utils;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Editing.Layout;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using Telerik.Windows.Documents.Fixed.Model.Text;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts;
using Telerik.Windows.Documents.Utilities;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Path = Telerik.Windows.Documents.Fixed.Model.Graphics.Path;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Helpers
{
    internal class TextRenderingHelper : ITextRenderingHelper
    {
        /// <summary>
        /// Used for paths inside Type 3 glyphs, where it is wrapped so those paths inherit the
        /// fragment's geometry properties.
        /// </summary>
        private readonly IPathRenderingHelper pathRenderingHelper;
        /// <summary>
        /// Wraps each glyph's lookup, width query and drawing in RenderTextFragment.
        /// </summary>
        private readonly IExecutionHandler executionHandler;

        internal TextRenderingHelper(IPathRenderingHelper pathRenderingHelper, IExecutionHandler executionHandler)
        {
            this.pathRenderingHelper = pathRenderingHelper;
            this.executionHandler = executionHandler;
        }

        public void RenderTextFragment(
            IFixedContentRenderer renderer,
            TextFragment textFragment,
            Rect currentContainerBounds,
            ITextPropertiesOwner textProperties,
            IContentRenderingContext parentContext = null)
        {
            // Null or empty text draws nothing, and no rendering context is built.
            if (string.IsNullOrEmpty(textFragment.Text))
            {
                return;
            }

            TextRenderingContext renderingContext = new TextRenderingContext(textFragment, currentContainerBounds, parentContext);

            IFontSource fontSource = textFragment.Font.ActualFontSource;
            bool isPathFontSource = fontSource == EmptyFontSource.Instance;

            if (isPathFontSource)
            {
                // Scale x is the horizontal scaling (1 when unset) times the sign of the font
                // size, and scale y is the sign alone. A negative size therefore flips both axes:
                // size -12 with scaling 1.5 gives scale(-1.5, -1). Size 0 collapses both scales to
                // 0.
                double scalingX = textFragment.HorizontalScaling ?? 1;
                int scalingY = Math.Sign(textFragment.FontSize);

                Matrix scaleMatrix = new Matrix().ScaleMatrix(scalingX * scalingY, scalingY);

                Matrix matrix = scaleMatrix.MultiplyBy(textFragment.Position.Matrix);

                using (renderer.PushTransform(matrix))
                {
                    renderer.RenderText(renderingContext);
                }
            }
            else
            {
                Matrix fontMatrix = CalculateFontMatrix(textFragment);

                // Undoes the flip times the text matrix. For the first glyph, fontMatrix *
                // TextMatrix multiplied by this cancels to the size and rise scale followed by the
                // position matrix. Later glyphs keep only the advance built up in
                // currentTextMatrix.
                Matrix textTransformation = (ShowText.FlipTextTransformation * textFragment.TextMatrix).InverseMatrix() * textFragment.Position.Matrix;

                // Matrix is a struct, so this copy advances per character while the fragment's
                // TextMatrix stays unchanged.
                Matrix currentTextMatrix = textFragment.TextMatrix;

                using (renderer.PushTransform(textTransformation))
                {
                    TextCollection tc = textFragment.TextCollection;

                    var characters = tc.Characters;
                    FontBase font = tc.Font;
                    for (int i = 0; i < characters.Count; i++)
                    {
                        CharInfo charInfo = characters[i];

                        CharCode charCode = charInfo.CharCode;
                        // Recomputed every iteration because currentTextMatrix moves after each
                        // character.
                        Matrix glyphMatrix = fontMatrix * currentTextMatrix;
                        // If the handled block does not reach the width assignment, the width
                        // stays 0 and the advance is measured from 0.
                        double glyphWidth = 0;

                        executionHandler.TryHandleExecution<Exception>(() =>
                        {
                            IGlyph glyph = font.GetCachedGlyph(charCode);
                            glyphWidth = glyph.GetWidth(font, charCode);
                            RenderGlyph(renderer, glyph, glyphMatrix, font, renderingContext);
                        });

                        // Measured after the handled block whatever its outcome. It uses the glyph
                        // width together with the fragment's size, word spacing, character spacing
                        // and horizontal scaling.
                        double charWidth = TextFragmentLayoutElement.MeasureWidth(
                            glyphWidth, charCode, font, textFragment.FontSize, textFragment.WordSpacing, textFragment.CharacterSpacing, textFragment.HorizontalScaling);

                        // Shifts the text matrix by the measured width so the next glyph is placed
                        // after this one.
                        currentTextMatrix = TranslateText.GetTranslatedTextMatrix(currentTextMatrix, charWidth);
                    }
                }
            }
        }

        private static Matrix CalculateFontMatrix(TextFragment textFragment)
        {
            // Glyphs are loaded at size 100 (see RenderPathGlyph and RenderType3FontGlyph), so the
            // font matrix scales by size/100. For size 12 with horizontal scaling 0.5, x scale is
            // 0.06 and y scale is 0.12.
            double scalingX = textFragment.FontSize / 100.0;
            double horizontalScaling = textFragment.HorizontalScaling ?? 1;
            double textRise = textFragment.TextRise ?? 0;
            // The rise is negated into the y offset before the flip is applied. A rise of 3 gives
            // an offset of -3.
            double scalingY = -textRise;

            Matrix fontMatrix = new Matrix(scalingX * horizontalScaling, 0, 0, scalingX, 0, scalingY) * ShowText.FlipTextTransformation;
            return fontMatrix;
        }

        private void RenderGlyph(
            IFixedContentRenderer renderer,
            IGlyph glyph,
            Matrix glyphMatrix,
            FontBase font,
            TextRenderingContext renderingContext)
        {
            // An IFontProgram source is tried first, then a Type 3 source. A source of neither
            // kind draws nothing. The glyph is cast to the matching glyph type, so the cached
            // glyph must be of that type for the font.
            IFontProgram fontProgram = font.ActualFontSource as IFontProgram;
            if (fontProgram != null)
            {
                RenderPathGlyph(renderer, (IPathGlyph)glyph, glyphMatrix, fontProgram, renderingContext);
                return;
            }

            var fontType3 = font.ActualFontSource as IType3FontSource;
            if (fontType3 != null)
            {
                RenderType3FontGlyph(renderer, (IType3FontGlyph)glyph, glyphMatrix, fontType3, renderingContext);
                return;
            }
        }

        private static void RenderPathGlyph(
            IFixedContentRenderer renderer,
            IPathGlyph pathGlyph,
            Matrix glyphMatrix,
            IFontProgram fontProgram,
            TextRenderingContext parentContext)
        {
            // Outlines are loaded at size 100 to match the 1/100 scale in CalculateFontMatrix. A
            // glyph whose outlines stay null is skipped.
            if (GlyphUtils.TryLoadPathGlyph(pathGlyph, 100, fontProgram))
            {
                TextFragment textFragment = parentContext.TextFragment;
                GlyphRenderingContext glyphRenderingContext = new GlyphRenderingContext(
                    textFragment.TextProperties,
                    pathGlyph.Outlines,
                    glyphMatrix,
                    textFragment.Position.Matrix,
                    parentContext.CurrentContainerBounds,
                    parentContext.AlphaConstant,
                    parentContext.StrokeAlphaConstant);
                renderer.RenderGlyph(glyphRenderingContext);
            }
        }

        private void RenderType3FontGlyph(
            IFixedContentRenderer renderer,
            IType3FontGlyph type3FontGlyph,
            Matrix glyphMatrix,
            IType3FontSource type3FontSource,
            TextRenderingContext renderingContext)
        {
            PdfProperty<IType3FontGlyphDescription> glyphDescriptionProperty = type3FontSource.GlyphDescription;
            // Nothing is drawn when the font has no glyph description or when the glyph's content
            // cannot be loaded.
            if (glyphDescriptionProperty.HasValue && GlyphUtils.TryLoadType3FontGlyph(type3FontGlyph, 100, glyphDescriptionProperty.Value))
            {
                // Transforms nest from outer to inner: the glyph placement matrix, then the
                // glyph's own position, then the Type 3 font matrix. Each is popped in reverse
                // order as its using block ends.
                using (renderer.PushTransform(glyphMatrix))
                {
                    using (renderer.PushTransform(type3FontGlyph.Position.Matrix))
                    {
                        using (renderer.PushTransform(type3FontGlyph.GlyphSource.FontMatrix))
                        {
                            // A missing bounding box becomes default(Rect), which sits at the
                            // origin with zero size.
                            Rect fontGlyphBBox = type3FontGlyph.CalculateActualGlyphBoundingBox().GetValueOrDefault();

                            ITextPropertiesOwner textPropertiesParent = renderingContext.TextFragment.TextProperties;

                            // The text wrapper routes back into this instance, so text inside a
                            // Type 3 glyph goes through the same logic with the fragment's
                            // properties applied as parents.
                            Type3FontTextRenderingHelper type3FontTextRenderingHelper =
                                new Type3FontTextRenderingHelper(this, textPropertiesParent);
                            Type3FontPathRenderingHelper type3FontPathRenderingHelper =
                                new Type3FontPathRenderingHelper(this.pathRenderingHelper, textPropertiesParent.GeometryProperties);
                            ContentRootRenderingHelper contentRootRenderingHelper = new ContentRootRenderingHelper(
                                type3FontTextRenderingHelper,
                                type3FontPathRenderingHelper);

                            // The glyph bounding box is passed in both bounds positions, and the
                            // glyph source is the content to render.
                            contentRootRenderingHelper.RenderContentElements(
                                renderer,
                                fontGlyphBBox,
                                type3FontGlyph.GlyphSource,
                                fontGlyphBBox,
                                renderingContext);
                        }
                    }
                }
            }
        }
    }
}
