using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    /// <summary>
    /// ChainedSequenceRuleSet. (GSub Lookup type 6, format 2).
    /// </summary>
    internal class ChainedSequenceRuleSet : TableBase
    {
        private ushort chainedSeqRuleCount;
        /// <summary>
        /// Holds the rule objects themselves, read one after another straight after the count. No
        /// offsets are followed.
        /// </summary>
        private ChainedSequenceRule[] chainedSeqRuleOffsets;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChainedSequenceRuleSet" /> class.
        /// </summary>
        /// <param name="fontSource">The font source.</param>
        public ChainedSequenceRuleSet(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        /// <summary>
        /// Read the font information from the font file.
        /// </summary>
        /// <param name="reader">Font reader.</param>
        public override void Read(OpenTypeFontReader reader)
        {
            // A count of zero leaves an empty array and reads nothing further.
            this.chainedSeqRuleCount = reader.ReadUShort();
            this.chainedSeqRuleOffsets = new ChainedSequenceRule[this.chainedSeqRuleCount];
            for (int i = 0; i < this.chainedSeqRuleCount; i++)
            {
                var rule = new ChainedSequenceRule(this.FontSource);
                rule.Read(reader);

                this.chainedSeqRuleOffsets[i] = rule;
            }
        }

        /// <summary>
        /// Writes the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Write(FontWriter writer)
        {
            // Rules are written inline after the count in the same order, so the output contains
            // no offset array.
            writer.WriteUShort(this.chainedSeqRuleCount);

            for (int i = 0; i < this.chainedSeqRuleCount; i++)
            {
                ChainedSequenceRule rule = this.chainedSeqRuleOffsets[i];
                rule.Write(writer);
            }
        }
    }
}
