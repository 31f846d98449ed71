/*
 * Holds one rule of a chained, class-based context. It consists of backtrack, input and lookahead
 * class sequences, followed by sequence lookup records. Each part is prefixed by its count. Write
 * emits the parts in the same order and sizes that Read consumed them.
 */
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class ChainedClassSequenceRule : TableBase
    {
        /// <summary>
        /// Each count is kept beside its array so that Write emits the stored count as read, rather
        /// than deriving it from the array.
        /// </summary>
        private ushort backtrackGlyphCount;
        private ushort[] backtrackSequence;
        private ushort inputGlyphCount;
        private ushort[] inputSequence;
        private ushort lookaheadGlyphCount;
        private ushort[] lookaheadSequence;
        private ushort seqLookupCount;
        private SequenceLookup[] seqLookupRecords;

        public ChainedClassSequenceRule(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public override void Read(OpenTypeFontReader reader)
        {
            this.backtrackGlyphCount = reader.ReadUShort();
            this.backtrackSequence = new ushort[this.backtrackGlyphCount];
            for (int i = 0; i < this.backtrackGlyphCount; i++)
            {
                this.backtrackSequence[i] = reader.ReadUShort();
            }

            this.inputGlyphCount = reader.ReadUShort();
            // The input count includes the first input position, which has no stored entry, so
            // count - 1 values follow. For example, a count of 3 reads two values into slots 0 and
            // 1.
            this.inputSequence = new ushort[this.inputGlyphCount - 1];
            for (int i = 1; i < this.inputGlyphCount; i++)
            {
                this.inputSequence[i - 1] = reader.ReadUShort();
            }

            this.lookaheadGlyphCount = reader.ReadUShort();
            this.lookaheadSequence = new ushort[this.lookaheadGlyphCount];
            for (int i = 0; i < this.lookaheadGlyphCount; i++)
            {
                this.lookaheadSequence[i] = reader.ReadUShort();
            }

            this.seqLookupCount = reader.ReadUShort();
            this.seqLookupRecords = new SequenceLookup[this.seqLookupCount];
            for (int i = 0; i < this.seqLookupCount; i++)
            {
                // Each lookup record parses itself from the current reader position, so the
                // records are read back to back.
                SequenceLookup sequenceLookup = new SequenceLookup();
                sequenceLookup.Read(reader);
                this.seqLookupRecords[i] = sequenceLookup;
            }
        }

        public override void Write(Core.Fonts.FontWriter writer)
        {
            writer.WriteUShort(this.backtrackGlyphCount);
            for (int i = 0; i < this.backtrackGlyphCount; i++)
            {
                writer.WriteUShort(this.backtrackSequence[i]);
            }

            writer.WriteUShort(this.inputGlyphCount);
            // This mirrors Read: the full input count is written, then count - 1 stored values
            // starting from slot 0.
            for (int i = 1; i < this.inputGlyphCount; i++)
            {
                writer.WriteUShort(this.inputSequence[i - 1]);
            }

            writer.WriteUShort(this.lookaheadGlyphCount);
            for (int i = 0; i < this.lookaheadGlyphCount; i++)
            {
                writer.WriteUShort(this.lookaheadSequence[i]);
            }

            writer.WriteUShort(this.seqLookupCount);
            for (int i = 0; i < this.seqLookupCount; i++)
            {
                SequenceLookup sequenceLookup = this.seqLookupRecords[i];
                sequenceLookup.Write(writer);
            }
        }
    }
}
