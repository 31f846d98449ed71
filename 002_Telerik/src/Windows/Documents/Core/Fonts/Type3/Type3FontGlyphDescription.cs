/*
 * Maps Type 3 glyph names to their PDF content streams and turns those streams into glyph objects
 * on demand or all at once. TryGetGlyph creates a glyph with only its properties copied and caches
 * it by name. TryLoadGlyphContent and InitGlyphs also copy the drawing content and scale the glyph
 * by the font size converted to points. The same name-to-stream map backs the CharProcs dictionary
 * built for export.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Type3
{
    using System.Collections.Generic;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Fonts;
    using Telerik.Windows.Documents.Fixed.Fonts.Glyphs;

    internal class Type3FontGlyphDescription : IType3FontGlyphDescription
    {
        /// <summary>
        /// Points per device-independent pixel, computed once and multiplied by the font size
        /// whenever a glyph is loaded.
        /// </summary>
        private static readonly double DipToPoint = Media.Unit.DipToPoint(1);

        private readonly IRadFixedDocumentImportContext importContext;
        private readonly IResourceHolder resourceHolder;
        private readonly Dictionary<string, Type3FontContentStream> glyphNameToContentStream;
        /// <summary>
        /// Cache of glyphs already created, filled by both TryGetGlyph and InitGlyphs.
        /// </summary>
        private readonly Dictionary<string, IType3FontGlyph> glyphNameToGlyph;

        internal Type3FontGlyphDescription(IRadFixedDocumentImportContext importContext, IResourceHolder resourceHolder, Dictionary<string, Type3FontContentStream> glyphNameToContentStream)
        {
            this.importContext = importContext;
            this.resourceHolder = resourceHolder;
            this.glyphNameToContentStream = glyphNameToContentStream;
            this.glyphNameToGlyph = new Dictionary<string, IType3FontGlyph>();
        }

        public bool TryGetGlyph(string glyphName, out IType3FontGlyph glyph)
        {
            bool result = false;
            if (this.glyphNameToGlyph.TryGetValue(glyphName, out glyph))
            {
                result = true;
            }
            else
            {
                // On a cache miss with a known stream the glyph is created without content and
                // cached; an unknown name leaves glyph null and returns false.
                if (this.glyphNameToContentStream.TryGetValue(glyphName, out var contentStream))
                {
                    glyph = this.CreateGlyph(glyphName, contentStream);
                    this.glyphNameToGlyph.Add(glyphName, glyph);
                    result = true;
                }
            }

            return result;
        }

        public bool TryLoadGlyphContent(IType3FontGlyph glyph, double fontSize)
        {
            bool result = false;
            // The lookup goes by glyph.Name against the stream map, not the cache, so any glyph
            // whose name matches can be filled.
            if (this.glyphNameToContentStream.TryGetValue(glyph.Name, out var contentStream))
            {
                this.LoadGlyph(glyph, fontSize, contentStream);
                result = true;
            }

            return result;
        }

        internal void InitGlyphs(double fontSize)
        {
            // Uses Add, so this throws if a name is already cached, for example by an earlier
            // TryGetGlyph or a second InitGlyphs call.
            foreach (var nameToContentPair in this.glyphNameToContentStream)
            {
                string name = nameToContentPair.Key;
                Type3FontContentStream contentStream = nameToContentPair.Value;

                var glyph = this.CreateGlyph(name, contentStream);
                this.LoadGlyph(glyph, fontSize, contentStream);
                this.glyphNameToGlyph.Add(name, glyph);
            }
        }

        internal Fixed.FormatProviders.Pdf.Model.Types.PdfDictionary GetCharProcsToPdfDictionary()
        {
            var result = new Fixed.FormatProviders.Pdf.Model.Types.PdfDictionary();

            foreach (var nameToContentPair in this.glyphNameToContentStream)
            {
                string name = nameToContentPair.Key;
                Type3FontContentStream contentStream = nameToContentPair.Value;

                // Every stream is listed, whether or not its glyph was ever created.
                result[name] = contentStream; //// The glyph stream is treated as a simple content stream.
            }

            return result;
        }

        private Type3FontGlyph CreateGlyph(string glyphName, Type3FontContentStream contentStream)
        {
            var glyph = new Type3FontGlyph
            {
                Name = glyphName,
            };
            contentStream.CopyGlyphPropertiesTo(this.importContext, glyph.GlyphSource);

            return glyph;
        }

        private void LoadGlyph(IType3FontGlyph glyph, double fontSize, Type3FontContentStream contentStream)
        {
            contentStream.CopyGlyphContentTo(this.importContext, this.resourceHolder, glyph.GlyphSource);

            // The same factor scales both axes; for size 12 it is 12 times the DIP-to-point
            // factor.
            var fontMatrix = fontSize * DipToPoint;
            glyph.Position.Scale(fontMatrix, fontMatrix);
        }
    }
}
