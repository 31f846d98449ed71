/*
 * Holds a list of 16-bit offsets to SubRule tables, each relative to this set's Offset. Read
 * stores only the offsets. SubRules reads all the rules the first time it is accessed and reuses
 * the same array after that. Write writes the count and the offsets unchanged, never the rules
 * themselves.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal class SubRuleSet : TableBase
    {
        private ushort[] subRuleSet;
        private SubRule[] subRules;

        public SubRuleSet(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        public SubRule[] SubRules
        {
            get
            {
                // The rules are loaded only once. This needs Read to have run first, because it
                // creates subRuleSet.
                if (this.subRules == null)
                {
                    this.subRules = new SubRule[this.subRuleSet.Length];
                    for (int i = 0; i < this.subRules.Length; i++)
                    {
                        // ReadTable resolves each rule from this set's Offset: a set at 200 with
                        // offset 8 reads its rule at 208.
                        this.subRules[i] = this.ReadTable<SubRule>(this.Reader, this.subRuleSet[i], new SubRule(this.FontSource));
                    }
                }
                return this.subRules;
            }
        }

        public override void Read(OpenTypeFontReader reader)
        {
            ushort subRuleCount = reader.ReadUShort();

            this.subRuleSet = new ushort[subRuleCount];
            for (int i = 0; i < subRuleCount; i++)
            {
                this.subRuleSet[i] = reader.ReadUShort();
            }
        }

        public override void Write(FontWriter writer)
        {
            ushort subRuleCount = (ushort)this.subRuleSet.Length;
            writer.WriteUShort(subRuleCount);

            for (int i = 0; i < subRuleCount; i++)
            {
                ushort subRuleOffset = this.subRuleSet[i];
                writer.WriteUShort(subRuleOffset);
            }
        }
    }
}
