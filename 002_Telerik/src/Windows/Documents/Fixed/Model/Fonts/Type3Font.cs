/*
 * Builds the glyphs of a Type3 font, whose shapes are stored as named glyph descriptions in its
 * font source. A character code is turned into a glyph name through the font's encoding, and that
 * name is looked up in the source's descriptions. Before a glyph is returned, the font's matrix
 * and any non-empty bounding box are copied onto its glyph source. Advance widths are read from
 * cached glyphs, and the width ratio is taken from the matrix's horizontal scale.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.Glyphs;
using Telerik.Windows.Documents.Core.Fonts.Type3;
using Telerik.Windows.Documents.Fixed.Fonts.Glyphs;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Fonts.Encodings;
using Telerik.Windows.Documents.Fixed.Model.Text;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    /// <summary>
    /// Represents a Type3 font.
    /// </summary>
    internal class Type3Font : SimpleFont
    {
        private readonly PdfProperty<Matrix> fontMatrix;
        private readonly IType3FontSource type3FontSource;

        public Type3Font(string name, IType3FontSource fontSource) : base(name, fontSource)
        {
            this.fontMatrix = new PdfProperty<Matrix>();
            this.type3FontSource = fontSource;
        }

        internal override FontType Type
        {
            get { return FontType.Type3; }
        }

        internal PdfProperty<Matrix> FontMatrix
        {
            get { return this.fontMatrix; }
        }

        internal override IFontSource GetActualFontSourceOverride()
        {
            return this.type3FontSource;
        }

        internal override IGlyph CreateGlyph(CharCode charCode)
        {
            if (this.Encoding.HasValue)
            {
                // Only the low 8 bits of the code select the name, so codes above 255 wrap into
                // the single-byte range.
                string glyphName = this.Encoding.Value.GetName((byte)charCode.Code);
                PdfProperty<IType3FontGlyphDescription> glyphDescriptions = this.type3FontSource.GlyphDescription;
                IType3FontGlyph glyph;
                if (glyphDescriptions.HasValue && glyphDescriptions.Value.TryGetGlyph(glyphName, out glyph))
                {
                    // The bounding box is copied only when it has a value and is not empty;
                    // otherwise the glyph source keeps its own.
                    if (this.BoundingBox.HasValue && !this.BoundingBox.Value.IsEmpty)
                    {
                        glyph.GlyphSource.FontBoundingBox = this.BoundingBox.Value;
                    }

                    glyph.GlyphSource.FontMatrix = this.FontMatrix;
                    return glyph;
                }
            }

            // Reached when the font has no encoding, the source has no descriptions, or the name
            // is not among them.
            throw new InvalidOperationException("Cannot create glyph with charcode: " + charCode);
        }

        internal override bool TryGetCharInfo(uint unicode, out CharInfo charInfo)
        {
            // Every Unicode value maps by truncation to one byte, so 0x141 and 0x41 give the same
            // code, and this never fails.
            charInfo = new CharInfo(unicode, new CharCode((byte)unicode));
            return true;
        }

        internal override double GetFontWidthRatio()
        {
            const double size = 1;
            // For a matrix with M11 of 0.001, the ratio is 1 / 0.001 = 1000; if M11 is zero, the
            // double division gives infinity.
            double multiplication = (double)this.FontMatrix.Value.M11;
            return size / multiplication;
        }

        protected override double GetActualWidth(CharCode charCode)
        {
            // The cast throws InvalidCastException if the cached glyph is not a Type3 glyph.
            IType3FontGlyph glyph = (IType3FontGlyph)this.GetCachedGlyph(charCode);
            return glyph.GlyphSource.Width;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Type3Font;
            if (other == null)
            {
                return false;
            }

            // Two fonts are equal only if they hold the very same FontMatrix property object and
            // equal font sources.
            bool equals = base.Equals(obj)
                && object.ReferenceEquals(this.FontMatrix, other.FontMatrix)
                && this.type3FontSource.Equals(other.type3FontSource);
            return equals;
        }

        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            // Each step multiplies by 23 before adding the next member's hash, so the members that
            // Equals compares are all mixed in.
            hashCode = (hashCode * 23) + this.FontMatrix.GetHashCode();
            hashCode = (hashCode * 23) + this.type3FontSource.GetHashCode();
            return hashCode;
        }

        internal override bool HasFontDescriptorProperties
        {
            get
            {
                // True as soon as any one descriptor-level property has a value.
                return this.Ascent.HasValue || this.Descent.HasValue || this.FontFamily.HasValue
                       || this.FontStretch.HasValue || this.FontWeight.HasValue || this.ItalicAngle.HasValue
                       || this.Leading.HasValue || this.CapHeight.HasValue || this.XHeight.HasValue || this.StemH.HasValue
                       || this.StemV.HasValue || this.AvgWidth.HasValue || this.MaxWidth.HasValue
                       || this.MissingWidth.HasValue || this.FontFileInfo.HasValue || this.CharSet.HasValue;
            }
        }
    }
}
