/*
 * Implements the format 1 alternate substitution subtable. Read stores only the coverage offset
 * and the alternate set offsets. The coverage and the sets are parsed from those offsets on first
 * access and then cached. Apply walks the glyphs: a covered glyph is replaced by the first entry
 * of the set at its coverage index, and any other glyph is copied. Write emits the format, the
 * coverage offset and the set offsets, but no coverage or set bodies.
 */
using System.Linq;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class AlternateSubstFormat1 : AlternateSubstitution
    {
        private const int Format = 1;

        private ushort coverageOffset;
        /// <summary>
        /// Filled by Read; while it is null, AlternateSets returns null.
        /// </summary>
        private ushort[] alternateSetOffsets;

        private AlternateSet[] alternateSets;
        private Coverage coverage;

        public AlternateSubstFormat1(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        public Coverage Coverage
        {
            get
            {
                if (this.coverage == null)
                {
                    this.coverage = this.ReadCoverage(this.Reader, this.coverageOffset);
                }

                return this.coverage;
            }
        }

        public AlternateSet[] AlternateSets
        {
            get
            {
                // All sets are parsed in one pass, one per offset in offset order, so set i
                // matches coverage index i.
                if (this.alternateSets == null && this.alternateSetOffsets != null)
                {
                    this.alternateSets = new AlternateSet[this.alternateSetOffsets.Length];
                    for (int i = 0; i < this.alternateSetOffsets.Length; i++)
                    {
                        this.alternateSets[i] = this.ReadTable<AlternateSet>(
                            this.Reader,
                            this.alternateSetOffsets[i],
                            new AlternateSet(this.FontSource));
                    }
                }

                return this.alternateSets;
            }
        }

        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            GlyphsSequence substitutedGlyphIDs = new GlyphsSequence(glyphIDs.Count);
            for (int i = 0; i < glyphIDs.Count; i++)
            {
                ushort glyphId = glyphIDs[i].GlyphId;

                // A negative index means the glyph is not covered. Otherwise the index selects the
                // set. For example, a glyph at coverage index 2 uses AlternateSets[2].
                int index = this.Coverage.GetCoverageIndex(glyphId);
                if (index < 0)
                {
                    substitutedGlyphIDs.Add(glyphIDs[i]);
                }
                else
                {
                    AlternateSet alternateSet = this.AlternateSets[index];
                    // A set whose array is empty adds nothing through Take(1), so that input glyph
                    // has no counterpart in the output.
                    if (alternateSet != null)
                    {
                        // Only the first alternate in the set is used, so one input glyph turns into
                        // one output glyph.
                        substitutedGlyphIDs.AddRange(alternateSet.AlternateGlyphIDs.Take(1));
                    }
                    else
                    {
                        substitutedGlyphIDs.Add(glyphIDs[i]);
                    }
                }
            }

            return substitutedGlyphIDs;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            // Read starts after the format word, which is consumed before Read is called. Write
            // emits that word itself, then these fields in this same order.
            this.coverageOffset = reader.ReadUShort();
            ushort alternateSetCount = reader.ReadUShort();
            this.alternateSetOffsets = new ushort[alternateSetCount];
            for (int i = 0; i < alternateSetCount; i++)
            {
                this.alternateSetOffsets[i] = reader.ReadUShort();
            }
        }

        public override void Write(Core.Fonts.FontWriter writer)
        {
            writer.WriteUShort(Format);
            writer.WriteUShort(this.coverageOffset);
            writer.WriteUShort((ushort)this.alternateSetOffsets.Length);
            for (int i = 0; i < this.alternateSetOffsets.Length; i++)
            {
                writer.WriteUShort(this.alternateSetOffsets[i]);
            }
        }
    }
}
