/*
 * Implements the format 1 chaining context subtable. Read keeps the coverage offset and the rule
 * set offsets. The coverage and the rule sets are parsed from those offsets on first access and
 * then cached. Apply consults none of them: it returns a new sequence holding the same glyphs, so
 * this subtable leaves glyphs unchanged. Write emits the format, the coverage offset and the rule
 * set offsets, without any bodies.
 */
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class ChainedSequenceContextFormat1 : ChainingContextSubstitution
    {
        private const int Format = 1;

        private ChainedSequenceRuleSet[] chainedSequenceRuleSets;
        private ushort coverageOffset;
        /// <summary>
        /// Count kept as read, so Write emits the same count even if it differs from the array
        /// length.
        /// </summary>
        private ushort chainedSeqRuleSetCount;
        private ushort[] chainedSeqRuleSetOffsets;

        private Coverage coverage;

        public ChainedSequenceContextFormat1(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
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

        public ChainedSequenceRuleSet[] ChainedSequenceRuleSets
        {
            get
            {
                // Requires Read first, because the offsets are dereferenced. With zero offsets the
                // array stays null.
                if (this.chainedSequenceRuleSets == null && this.chainedSeqRuleSetOffsets.Length != 0)
                {
                    this.chainedSequenceRuleSets = new ChainedSequenceRuleSet[this.chainedSeqRuleSetOffsets.Length];
                    for (int i = 0; i < this.chainedSeqRuleSetOffsets.Length; i++)
                    {
                        this.chainedSequenceRuleSets[i] = this.ReadTable<ChainedSequenceRuleSet>(
                            this.Reader,
                            this.chainedSeqRuleSetOffsets[i],
                            new ChainedSequenceRuleSet(this.FontSource));
                    }
                }

                return this.chainedSequenceRuleSets;
            }
        }

        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            // The glyphs are copied into a fresh sequence, so the caller gets a separate sequence
            // with the same entries, in the same order.
            int glyphIdLength = glyphIDs.Count;
            GlyphsSequence newGlyphIDs = new GlyphsSequence(glyphIdLength);
            newGlyphIDs.AddRange(glyphIDs);
            return newGlyphIDs;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            // The format word has already been consumed by the caller. These fields follow in the
            // order Write emits them after that word.
            this.coverageOffset = reader.ReadUShort();
            this.chainedSeqRuleSetCount = reader.ReadUShort();
            this.chainedSeqRuleSetOffsets = new ushort[this.chainedSeqRuleSetCount];
            for (int i = 0; i < this.chainedSeqRuleSetCount; i++)
            {
                this.chainedSeqRuleSetOffsets[i] = reader.ReadUShort();
            }
        }

        public override void Write(Core.Fonts.FontWriter writer)
        {
            writer.WriteUShort(Format);
            writer.WriteUShort(this.coverageOffset);
            writer.WriteUShort(this.chainedSeqRuleSetCount);
            for (int i = 0; i < this.chainedSeqRuleSetCount; i++)
            {
                writer.WriteUShort(this.chainedSeqRuleSetOffsets[i]);
            }
        }
    }
}
