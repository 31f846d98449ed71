/*
 * Applies a format 2 context substitution subtable, in which each covered glyph selects a class
 * rule set. Read keeps the coverage offset, the class definition offset and the rule set offsets,
 * while the coverage and the class rule sets load lazily on first access. Apply matches each glyph
 * as the format 1 subtable does. The coverage index picks a rule set, and the first lookup record
 * across its rules whose sequence index equals that index names a GSUB lookup. That lookup's
 * output replaces the glyph, and unmatched glyphs are copied.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class SequenceContextFormat2 : ContextSubstitution
    {
        private const int Format = 2;

        private ushort coverageOffset;
        private ushort classDefOffset;
        private ushort classSeqRuleSetCount;
        /// <summary>
        /// Null until Read runs, and ClassSequenceRuleSets builds nothing while it is null.
        /// </summary>
        private ushort[] classSeqRuleSetOffsets;
        private Coverage coverage;
        private ClassSequenceRuleSet[] classSequenceRuleSets;

        public SequenceContextFormat2(OpenTypeFontSourceBase fontSource)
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

        /// <summary>
        /// Built once from the offsets after Read. A count of 0 gives an empty array rather than
        /// null.
        /// </summary>
        public ClassSequenceRuleSet[] ClassSequenceRuleSets
        {
            get
            {
                if (this.classSequenceRuleSets == null && this.classSeqRuleSetOffsets != null)
                {
                    this.classSequenceRuleSets = new ClassSequenceRuleSet[this.classSeqRuleSetCount];
                    for (int i = 0; i < classSeqRuleSetCount; i++)
                    {
                        this.classSequenceRuleSets[i] =
                            this.ReadTable<ClassSequenceRuleSet>(this.Reader, this.classSeqRuleSetOffsets[i],
                                new ClassSequenceRuleSet(this.FontSource));
                    }
                }
                return this.classSequenceRuleSets;
            }
        }

        /// <summary>
        /// A glyph with coverage index n indexes rule set n directly, so the coverage must not list
        /// more glyphs than there are rule sets. Example: coverage index 1 picks rule set 1, and a
        /// record there with sequence index 1 and lookup index 4 makes GSUB lookup 4 replace that
        /// glyph with whatever it returns.
        /// </summary>
        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            int glyphCount = glyphIDs.Count;
            GlyphsSequence substitutedGlyphIDs = new GlyphsSequence(glyphCount);
            for (int i = 0; i < glyphCount; i++)
            {
                GlyphInfo glyphId = glyphIDs[i];
                bool isSubstitution = false;
                int coverageIndex = this.Coverage.GetCoverageIndex(glyphId.GlyphId);
                if (coverageIndex >= 0)
                {
                    ClassSequenceRuleSet classSeqRuleSet = this.ClassSequenceRuleSets[coverageIndex];
                    // A null entry skips the search, and the glyph is then copied unchanged.
                    if (classSeqRuleSet != null)
                    {
                        ClassSequenceRule[] classSeqRules = classSeqRuleSet.ClassSequenceRules;
                        for (int j = 0; j < classSeqRules.Length; j++)
                        {
                            ClassSequenceRule classSeqRule = classSeqRules[j];
                            SequenceLookup[] seqLookupRecords = classSeqRule.SeqLookupRecords;
                            for (int k = 0; k < seqLookupRecords.Length; k++)
                            {
                                SequenceLookup substLookupRecord = seqLookupRecords[k];
                                if (substLookupRecord.SequenceIndex == coverageIndex)
                                {
                                    isSubstitution = true;

                                    Lookup lookup = this.FontSource.GSub.GetLookup(substLookupRecord.LookupListIndex);
                                    GlyphsSequence singleGlyph = new GlyphsSequence(1);
                                    singleGlyph.Add(glyphId);
                                    // The lookup is applied to a one-glyph sequence, and the
                                    // returned glyphs are appended in place of the original.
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
                
                if (!isSubstitution)
                {
                    substitutedGlyphIDs.Add(glyphIDs[i]);
                }
            }

            return substitutedGlyphIDs;
        }

        /// <summary>
        /// As in format 1, no format number is read here although Write emits one; the remaining
        /// fields come in the same order Write uses.
        /// </summary>
        public override void Read(OpenTypeFontReader reader)
        {
            this.coverageOffset = reader.ReadUShort();
            this.classDefOffset = reader.ReadUShort();
            this.classSeqRuleSetCount = reader.ReadUShort();
            this.classSeqRuleSetOffsets = new ushort[this.classSeqRuleSetCount];
            for (int i = 0; i < classSeqRuleSetCount; i++)
            {
                this.classSeqRuleSetOffsets[i] = reader.ReadUShort();
            }
        }

        /// <summary>
        /// Writes the count field and then one offset per stored array entry, both taken from the
        /// same Read.
        /// </summary>
        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(SequenceContextFormat2.Format);
            writer.WriteUShort(this.coverageOffset);
            writer.WriteUShort(this.classDefOffset);
            writer.WriteUShort(this.classSeqRuleSetCount);
            for (int i = 0; i < this.classSeqRuleSetOffsets.Length; i++)
            {
                ushort classSeqRuleOffset = this.classSeqRuleSetOffsets[i];
                writer.WriteUShort(classSeqRuleOffset);
            }
        }
    }
}
