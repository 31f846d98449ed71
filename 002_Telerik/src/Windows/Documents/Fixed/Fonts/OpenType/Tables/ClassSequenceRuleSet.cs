/*
 * Holds a set of class sequence rules that the font stores by offset. Read loads only the rule
 * count and the offsets. ClassSequenceRules turns each offset into a ClassSequenceRule with
 * ReadTable on first access and caches the array. Write emits the count and offsets as read, not
 * the rule contents, so Read must have run before either Write or the property is used.
 */
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    internal class ClassSequenceRuleSet : TableBase
    {
        /// <summary>
        /// Cache filled by ClassSequenceRules; null until first access.
        /// </summary>
        private ClassSequenceRule[] classSequenceRules;
        private ushort classSeqRuleCount;
        private ushort[] classSeqRuleOffsets;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassSequenceRuleSet" /> class.
        /// </summary>
        /// <param name="fontSource">The font source.</param>       
        public ClassSequenceRuleSet(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public ClassSequenceRule[] ClassSequenceRules
        {
            get
            {
                // With no offsets, the cache is never built and the property returns null rather
                // than an empty array, so callers must allow for null.
                if (this.classSequenceRules == null && this.classSeqRuleOffsets.Length != 0)
                {
                    this.classSequenceRules = new ClassSequenceRule[this.classSeqRuleOffsets.Length];
                    for (int i = 0; i < this.classSeqRuleOffsets.Length; i++)
                    {
                        // Rule i is read from offset i, so rule order follows offset order.
                        this.classSequenceRules[i] = this.ReadTable(this.Reader, this.classSeqRuleOffsets[i], new ClassSequenceRule(this.FontSource));
                    }
                }

                return this.classSequenceRules;
            }
        }

        /// <summary>
        /// Read the font information from the font file.
        /// </summary>
        /// <param name="reader">Font reader.</param>
        public override void Read(OpenTypeFontReader reader)
        {
            this.classSeqRuleCount = reader.ReadUShort();
            this.classSeqRuleOffsets = new ushort[this.classSeqRuleCount];
            for (int i = 0; i < this.classSeqRuleCount; i++)
            {
                this.classSeqRuleOffsets[i] = reader.ReadUShort();
            }
        }

        /// <summary>
        /// Writes the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(this.classSeqRuleCount);

            for (int i = 0; i < this.classSeqRuleCount; i++)
            {
                ushort classSeqRuleOffset = this.classSeqRuleOffsets[i];
                writer.WriteUShort(classSeqRuleOffset);
            }
        }
    }
}
