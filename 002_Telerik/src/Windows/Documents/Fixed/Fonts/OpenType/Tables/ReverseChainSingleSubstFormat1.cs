/*
 * Holds the fields of a reverse chaining single substitution subtable: a coverage offset,
 * backtrack and lookahead coverage offsets, and substitute glyph ids. Read stores them as raw
 * numbers without parsing any coverage table. Write emits the format followed by the same fields,
 * deriving each count from its array length. Apply returns a new sequence holding the same glyphs
 * in the same order.
 */
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    /// <summary>
    /// Mount reverse chaining contextual single substitution table. (GSub Lookup type 8, format 1)
    /// </summary>
    internal class ReverseChainSingleSubstFormat1 : ReverseChainSingleSubstitution
    {
        private const int Format = 1;
        private ushort coverageOffset;
        private ushort[] backtrackCoverageOffsets;
        private ushort[] lookaheadCoverageOffsets;
        private ushort[] substituteGlyphIDs;

        public ReverseChainSingleSubstFormat1(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            // A separate sequence is built and returned, so adding or removing entries in the
            // result leaves glyphIDs as it was.
            int count = glyphIDs.Count;
            var glyphs = new GlyphsSequence(count);
            glyphs.AddRange(glyphIDs);
            return glyphs;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            // Layout in file order: the coverage offset, then three count-prefixed arrays holding
            // backtrack offsets, lookahead offsets and substitute ids.
            this.coverageOffset = reader.ReadUShort();

            ushort backtrackCoverageCount = reader.ReadUShort();
            this.backtrackCoverageOffsets = new ushort[backtrackCoverageCount];
            for (int i = 0; i < backtrackCoverageCount; i++)
            {
                this.backtrackCoverageOffsets[i] = reader.ReadUShort();
            }

            ushort lookaheadCoverageCount = reader.ReadUShort();
            this.lookaheadCoverageOffsets = new ushort[lookaheadCoverageCount];
            for (int i = 0; i < lookaheadCoverageCount; i++)
            {
                this.lookaheadCoverageOffsets[i] = reader.ReadUShort();
            }

            ushort glyphCount = reader.ReadUShort();
            this.substituteGlyphIDs = new ushort[glyphCount];
            for (int i = 0; i < glyphCount; i++)
            {
                this.substituteGlyphIDs[i] = reader.ReadUShort();
            }
        }

        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(Format);
            writer.WriteUShort(this.coverageOffset);

            // Counts come from the array lengths cast to ushort, so they always match the arrays
            // written; since Read sized the arrays from ushort counts, the casts lose nothing.
            writer.WriteUShort((ushort)this.backtrackCoverageOffsets.Length);
            for (int i = 0; i < this.backtrackCoverageOffsets.Length; i++)
            {
                writer.WriteUShort(this.backtrackCoverageOffsets[i]);
            }

            writer.WriteUShort((ushort)this.lookaheadCoverageOffsets.Length);
            for (int i = 0; i < this.lookaheadCoverageOffsets.Length; i++)
            {
                writer.WriteUShort(this.lookaheadCoverageOffsets[i]);
            }

            writer.WriteUShort((ushort)this.substituteGlyphIDs.Length);
            for (int i = 0; i < this.substituteGlyphIDs.Length; i++)
            {
                writer.WriteUShort(this.substituteGlyphIDs[i]);
            }
        }
    }
}
