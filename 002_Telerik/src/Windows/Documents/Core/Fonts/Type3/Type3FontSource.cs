/*
 * Acts as the font source for a PDF Type 3 font, whose glyphs are drawn by content streams held in
 * the GlyphDescription property rather than by font data. Character and glyph ids map to each
 * other unchanged. Ascent, descent and bounding box come back as zero or empty, and most other
 * metric and data getters throw NotSupportedException, so callers must not ask this source for
 * them.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Type3
{
    using System;
    using System.Windows;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
    using Telerik.Windows.Documents.Fixed.Fonts.Glyphs;
    using Telerik.Windows.Documents.Fixed.Model.Common;

    internal class Type3FontSource : FontSource, IType3FontSource
    {
        private readonly PdfProperty<IType3FontGlyphDescription> glyphDescription;

        public Type3FontSource()
            : base()
        {
            this.glyphDescription = new PdfProperty<IType3FontGlyphDescription>();
        }

        /// <summary>
        /// Exposes the property object itself, so callers set and read the description through it.
        /// </summary>
        public PdfProperty<IType3FontGlyphDescription> GlyphDescription
        {
            get
            {
                return this.glyphDescription;
            }
        }
        
        public override bool TryGetCharId(uint glyphId, out uint charId)
        {
            // Glyph ids double as character ids, so this call always succeeds.
            charId = glyphId;
            return true;
        }

        public override bool TryGetGlyphId(uint unicode, out ushort glyphId)
        {
            // Code points up to 65535 become the glyph id unchanged, so 65 gives glyph 65; 70000
            // does not fit a ushort and gives 0 and false.
            if (unicode <= 65535)
            {
                glyphId = (ushort)unicode;
                return true;
            }
            else
            {
                glyphId = 0;
                return false;
            }
        }

        protected override double GetAdvancedWidthOverride(int charCode)
        {
            // Advance widths are not available from this source; the override only throws.
            throw new NotSupportedException("GetAdvancedWidth is not supported operation for Type3FontSource.");
        }

        protected override double GetAscent()
        {
            return 0;
        }

        protected override Rect GetBoundingBox()
        {
            return Rect.Empty; //// The GlyphDescription property of the Type 3 font handles the glyphs boxes.
        }

        protected override double GetCapHeight()
        {
            throw new NotSupportedException("GetCapHeight is not supported operation for Type3FontSource.");
        }

        protected override byte[] GetData()
        {
            throw new NotSupportedException("GetData is not supported operation for Type3FontSource.");
        }

        protected override double GetDescent()
        {
            return 0;
        }

        protected override string GetFontFamily()
        {
            throw new NotSupportedException("GetFontFamily is not supported operation for Type3FontSource.");
        }

        /// <summary>
        /// Bold and italic are reported as false rather than derived from the glyphs.
        /// </summary>
        protected override bool GetIsBold()
        {
            return false;
        }

        protected override bool GetIsItalic()
        {
            return false;
        }

        protected override double GetItalicAngle()
        {
            throw new NotSupportedException("GetItalicAngle is not supported operation for Type3FontSource.");
        }

        protected override double GetLineGap()
        {
            throw new NotSupportedException("GetLineGap is not supported operation for Type3FontSource.");
        }

        protected override double GetStemV()
        {
            throw new NotSupportedException("GetStemV is not supported operation for Type3FontSource.");
        }

        protected override double GetUnderlinePosition()
        {
            throw new NotSupportedException("GetUnderlinePosition is not supported operation for Type3FontSource.");
        }

        protected override double GetUnderlineThickness()
        {
            throw new NotSupportedException("GetUnderlineThickness is not supported operation for Type3FontSource.");
        }

        public override byte[] ComputeSubset(System.Collections.Generic.List<uint> usedCharIDs)
        {
            // No subsetting is done: the list of used ids is ignored and Data is returned as is.
            return this.Data;
        }
    }
}
