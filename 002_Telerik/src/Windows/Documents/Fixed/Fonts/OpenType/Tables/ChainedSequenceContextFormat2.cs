/*
 * Implements the format 2, class-based chaining context subtable. Read keeps six things: the
 * coverage offset, three class definition offsets (backtrack, input and lookahead), the rule set
 * count and the rule set offsets. Each class definition and the rule sets are parsed on first
 * access of their property and then cached. Apply copies the glyphs unchanged and uses none of
 * this data. Write emits the format word followed by the fields in Read's order.
 */
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class ChainedSequenceContextFormat2 : ChainingContextSubstitution
    {
        private const int Format = 2;

        /// <summary>
        /// One rule set per offset, in offset order. Null until the property is first read with at
        /// least one offset.
        /// </summary>
        private ChainedClassSequenceRuleSet[] chainedClassSequenceRuleSet;

        private ushort coverageOffset;
        private ushort backtrackClassDefOffset;
        private ushort inputClassDefOffset;
        private ushort lookaheadClassDefOffset;
        private ushort chainedClassSeqRuleSetCount;
        private ushort[] chainedClassSeqRuleSetOffsets;

        /// <summary>
        /// Each class definition is parsed from its matching offset the first time its property is
        /// read. It is reused after that.
        /// </summary>
        private ClassDef backtrackClassDefTable;
        private ClassDef inputClassDefTable;
        private ClassDef lookaheadClassDefTable;

        public ChainedSequenceContextFormat2(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        protected ClassDef BacktrackClassDefTable
        {
            get
            {
                if (this.backtrackClassDefTable == null)
                {
                    this.backtrackClassDefTable = this.ReadClassDef(this.Reader, this.backtrackClassDefOffset);
                }

                return this.backtrackClassDefTable;
            }
        }

        protected ClassDef InputClassDefTable
        {
            get
            {
                if (this.inputClassDefTable == null)
                {
                    this.inputClassDefTable = this.ReadClassDef(this.Reader, this.inputClassDefOffset);
                }

                return this.inputClassDefTable;
            }
        }

        protected ClassDef LookaheadClassDefTable
        {
            get
            {
                if (this.lookaheadClassDefTable == null)
                {
                    this.lookaheadClassDefTable = this.ReadClassDef(this.Reader, this.lookaheadClassDefOffset);
                }

                return this.lookaheadClassDefTable;
            }
        }

        public ChainedClassSequenceRuleSet[] ChainedClassSequenceRuleSet
        {
            get
            {
                // Requires Read first, because the offsets are dereferenced. With zero offsets the
                // property returns null.
                if (this.chainedClassSequenceRuleSet == null && this.chainedClassSeqRuleSetOffsets.Length != 0)
                {
                    this.chainedClassSequenceRuleSet = new ChainedClassSequenceRuleSet[this.chainedClassSeqRuleSetOffsets.Length];
                    for (int i = 0; i < this.chainedClassSeqRuleSetOffsets.Length; i++)
                    {
                        this.chainedClassSequenceRuleSet[i] = this.ReadTable<ChainedClassSequenceRuleSet>(
                            this.Reader,
                            this.chainedClassSeqRuleSetOffsets[i],
                            new ChainedClassSequenceRuleSet(this.FontSource));
                    }
                }

                return this.chainedClassSequenceRuleSet;
            }
        }

        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            // The coverage, the class definitions and the rule sets are all left unread. The
            // result is a new sequence with the same glyphs.
            int glyphIdLength = glyphIDs.Count;
            GlyphsSequence newGlyphIDs = new GlyphsSequence(glyphIdLength);
            newGlyphIDs.AddRange(glyphIDs);
            return newGlyphIDs;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            // The format word has already been consumed. The order here must match Write, or the
            // offsets would land in the wrong fields.
            this.coverageOffset = reader.ReadUShort();
            this.backtrackClassDefOffset = reader.ReadUShort();
            this.inputClassDefOffset = reader.ReadUShort();
            this.lookaheadClassDefOffset = reader.ReadUShort();
            this.chainedClassSeqRuleSetCount = reader.ReadUShort();
            this.chainedClassSeqRuleSetOffsets = new ushort[this.chainedClassSeqRuleSetCount];
            for (int i = 0; i < this.chainedClassSeqRuleSetCount; i++)
            {
                this.chainedClassSeqRuleSetOffsets[i] = reader.ReadUShort();
            }
        }

        public override void Write(Core.Fonts.FontWriter writer)
        {
            writer.WriteUShort(Format);
            writer.WriteUShort(this.coverageOffset);
            writer.WriteUShort(this.backtrackClassDefOffset);
            writer.WriteUShort(this.inputClassDefOffset);
            writer.WriteUShort(this.lookaheadClassDefOffset);
            // The stored count is written, not the array length, so the count stays as it was
            // read.
            writer.WriteUShort(this.chainedClassSeqRuleSetCount);
            for (int i = 0; i < this.chainedClassSeqRuleSetCount; i++)
            {
                writer.WriteUShort(this.chainedClassSeqRuleSetOffsets[i]);
            }
        }
    }
}
