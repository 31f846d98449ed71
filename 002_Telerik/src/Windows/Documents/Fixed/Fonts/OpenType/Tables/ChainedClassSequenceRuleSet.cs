/*
 * Holds a set of chained class rules. Read takes the count and the rule offsets at once. The rules
 * themselves are parsed from those offsets on first access of ChainedClassSequenceRules and then
 * cached. Write emits the count and the offsets, then each rule's body, which forces that parse.
 */
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class ChainedClassSequenceRuleSet : TableBase
    {
        private ChainedClassSequenceRule[] chainedClassSequenceRule;
        /// <summary>
        /// Count kept as read; Write loops over this value rather than the array length.
        /// </summary>
        private ushort chainedClassSeqRuleCount;
        private ushort[] chainedClassSeqRuleOffsets;

        public ChainedClassSequenceRuleSet(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public ChainedClassSequenceRule[] ChainedClassSequenceRules
        {
            get
            {
                // Read must have run first, because the offsets array is dereferenced here. With
                // zero offsets, no rules are parsed and the property returns null.
                if (this.chainedClassSequenceRule == null && this.chainedClassSeqRuleOffsets.Length != 0)
                {
                    this.chainedClassSequenceRule = new ChainedClassSequenceRule[this.chainedClassSeqRuleOffsets.Length];
                    for (int i = 0; i < this.chainedClassSeqRuleOffsets.Length; i++)
                    {
                        this.chainedClassSequenceRule[i] = this.ReadTable<ChainedClassSequenceRule>(
                            this.Reader,
                            this.chainedClassSeqRuleOffsets[i],
                            new ChainedClassSequenceRule(this.FontSource));
                    }
                }

                return this.chainedClassSequenceRule;
            }
        }

        public override void Read(OpenTypeFontReader reader)
        {
            this.chainedClassSeqRuleCount = reader.ReadUShort();
            this.chainedClassSeqRuleOffsets = new ushort[this.chainedClassSeqRuleCount];
            for (int i = 0; i < this.chainedClassSeqRuleCount; i++)
            {
                this.chainedClassSeqRuleOffsets[i] = reader.ReadUShort();
            }
        }

        public override void Write(Core.Fonts.FontWriter writer)
        {
            // The set's count and offsets are written before the rule bodies, in the order
            // Read expects.
            writer.WriteUShort(this.chainedClassSeqRuleCount);
            for (int i = 0; i < this.chainedClassSeqRuleCount; i++)
            {
                ushort chainedClassSeqRuleOffset = this.chainedClassSeqRuleOffsets[i];
                writer.WriteUShort(chainedClassSeqRuleOffset);
            }

            // The first access of ChainedClassSequenceRules parses every rule. Each rule body is
            // then written right after the offset list, in index order.
            for (int i = 0; i < this.chainedClassSeqRuleCount; i++)
            {
                this.ChainedClassSequenceRules[i].Write(writer);
            }
        }
    }
}
