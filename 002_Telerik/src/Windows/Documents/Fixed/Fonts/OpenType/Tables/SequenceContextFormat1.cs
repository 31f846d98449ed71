/*
 * Applies a format 1 context substitution subtable to a glyph sequence. Read stores only the
 * coverage offset and the rule set offsets, and the coverage and rule sets load from those offsets
 * through this.Reader on first use. Apply walks the input glyph by glyph and finds each glyph's
 * coverage index. It then searches the rule set at that index for a lookup record whose sequence
 * index equals it, and replaces the glyph with the output of that GSUB lookup. Glyphs with no
 * match are copied unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class SequenceContextFormat1 : ContextSubstitution
    {
        private const int Format = 1;

        /// <summary>
        /// One entry per rule set offset, filled on first access; it stays null until then.
        /// </summary>
        private SequenceRuleSet[] chainedSequenceRuleSet;
        private ushort coverageOffset;
        private ushort seqRuleSetCount;
        private ushort[] seqRuleSetOffsets;
        private Coverage coverage;

        public SequenceContextFormat1(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        /// <summary>
        /// Loaded once from coverageOffset, so Read must have run before the first access.
        /// </summary>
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

        /// <summary>
        /// Builds the array only when at least one offset exists; with none it stays null.
        /// </summary>
        protected SequenceRuleSet[] ChainedSequenceRuleSet
        {
            get
            {
                if (this.chainedSequenceRuleSet == null && this.seqRuleSetOffsets.Length > 0)
                {
                    this.chainedSequenceRuleSet = new SequenceRuleSet[this.seqRuleSetOffsets.Length];
                    for (int i = 0; i < chainedSequenceRuleSet.Length; i++)
                    {
                        this.chainedSequenceRuleSet[i] =
                            this.ReadTable<SequenceRuleSet>(this.Reader, this.seqRuleSetOffsets[i],
                                new SequenceRuleSet(this.FontSource));
                    }
                }
                return this.chainedSequenceRuleSet;
            }
        }

        /// <summary>
        /// For each glyph, the first rule and the first lookup record in order whose sequence index
        /// equals the coverage index win, and both loops stop there. Example: a glyph at coverage
        /// index 2 uses rule set 2. If a record there has sequence index 2 and lookup index 7, GSUB
        /// lookup 7 runs on that glyph alone, and its result, which may hold several glyphs, takes
        /// the glyph's place.
        /// </summary>
        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            int glyphCount = glyphIDs.Count;
            // The capacity is only a hint; the output can grow past the input count, or stay below
            // it, when lookups return more or fewer glyphs.
            GlyphsSequence substitutedGlyphIDs = new GlyphsSequence(glyphCount);
            for (int i = 0; i < glyphCount; i++)
            {
                GlyphInfo glyphId = glyphIDs[i];
                bool isSubstitution = false;
                int coverageIndex = this.Coverage.GetCoverageIndex(glyphId.GlyphId);
                if (coverageIndex >= 0)
                {
                    SequenceRuleSet seqRuleSet = this.ChainedSequenceRuleSet[coverageIndex];
                    if (seqRuleSet != null)
                    {
                        SequenceRule[] sequenceRules = seqRuleSet.SequenceRules;
                        for (int j = 0; j < sequenceRules.Length; j++)
                        {
                            SequenceRule sequenceRule = sequenceRules[j];
                            SequenceLookup[] seqLookupRecords = sequenceRule.SeqLookupRecords;
                            for (int k = 0; k < seqLookupRecords.Length; k++)
                            {
                                SequenceLookup substLookupRecord = seqLookupRecords[k];
                                if (substLookupRecord.SequenceIndex == coverageIndex)
                                {
                                    isSubstitution = true;

                                    Lookup lookup = this.FontSource.GSub.GetLookup(substLookupRecord.LookupListIndex);
                                    // The lookup sees only this one glyph, not its neighbours.
                                    GlyphsSequence singleGlyph = new GlyphsSequence(1);
                                    singleGlyph.Add(glyphId);
                                    GlyphsSequence substitutions = lookup.Apply(singleGlyph);
                                    substitutedGlyphIDs.AddRange(substitutions);

                                    break;
                                }
                            }
                            if (isSubstitution)
                            {
                                break;
                            }
                        }
                    }
                }

                // Glyphs outside the coverage, or without a matching record, pass through
                // unchanged, so the output keeps input order.
                if (!isSubstitution)
                {
                    substitutedGlyphIDs.Add(glyphIDs[i]);
                }
            }

            return substitutedGlyphIDs;
        }

        /// <summary>
        /// Write emits the format number first but Read consumes none, so the reader must already
        /// be past it. The count read here sizes the offset array.
        /// </summary>
        public override void Read(OpenTypeFontReader reader)
        {
            this.coverageOffset = reader.ReadUShort();
            this.seqRuleSetCount = reader.ReadUShort();
            this.seqRuleSetOffsets = new ushort[this.seqRuleSetCount];
            for (int i = 0; i < seqRuleSetCount; i++)
            {
                this.seqRuleSetOffsets[i] = reader.ReadUShort();
            }
        }

        /// <summary>
        /// Writes the format, then the fields in Read's order, and writes the stored offsets as
        /// they were read rather than recomputing them.
        /// </summary>
        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(SequenceContextFormat1.Format);
            writer.WriteUShort(this.coverageOffset);
            writer.WriteUShort(this.seqRuleSetCount);

            for (int i = 0; i < this.seqRuleSetOffsets.Length; i++)
            {
                ushort seqRuleOffset = this.seqRuleSetOffsets[i];
                writer.WriteUShort(seqRuleOffset);
            }
        }
    }
}
