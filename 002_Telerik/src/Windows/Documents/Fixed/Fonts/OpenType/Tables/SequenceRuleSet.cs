/*
 * Holds a set of context rules as offsets, which Read takes eagerly. On the first access to
 * SequenceRules, it turns each offset into a SequenceRule table read through this.Reader.
 */
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class SequenceRuleSet : TableBase
    {
        /// <summary>
        /// Null until SequenceRules first builds it.
        /// </summary>
        private SequenceRule[] sequenceRules;
        private ushort seqRuleCount;
        private ushort[] seqRuleOffsets;

        public SequenceRuleSet(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public SequenceRule[] SequenceRules
        {
            get
            {
                // With zero offsets nothing is built, so callers get null rather than an empty
                // array for an empty set.
                if (this.sequenceRules == null && this.seqRuleOffsets.Length > 0)
                {
                    this.sequenceRules = new SequenceRule[this.seqRuleOffsets.Length];
                    for (int i = 0; i < sequenceRules.Length; i++)
                    {
                        this.sequenceRules[i] = this.ReadTable<SequenceRule>(this.Reader, this.seqRuleOffsets[i],
                            new SequenceRule(this.FontSource));
                    }
                }
                return this.sequenceRules;
            }
        }

        public override void Read(OpenTypeFontReader reader)
        {
            this.seqRuleCount = reader.ReadUShort();
            this.seqRuleOffsets = new ushort[this.seqRuleCount];
            for (int i = 0; i < this.seqRuleCount; i++)
            {
                this.seqRuleOffsets[i] = reader.ReadUShort();
            }
        }

        /// <summary>
        /// Writes the stored count and offsets as Read found them, so Write must follow Read.
        /// </summary>
        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(this.seqRuleCount);
            for (int i = 0; i < this.seqRuleCount; i++)
            {
                writer.WriteUShort(this.seqRuleOffsets[i]);
            }
        }
    }
}
