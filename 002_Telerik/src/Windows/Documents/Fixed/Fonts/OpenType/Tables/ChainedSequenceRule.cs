using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    /// <summary>
    /// ChainedSequenceRule. (GSub Lookup types 6, format 2).
    /// </summary>
    internal class ChainedSequenceRule : TableBase
    {
        /// <summary>
        /// Each count is kept alongside its array and written back as the count field, so the two
        /// must stay in step; the input count is one more than its array's length. Values are
        /// stored exactly as read, and this type does no matching of its own.
        /// </summary>
        private ushort backtrackGlyphCount;
        private ushort[] backtrackSequence;
        private ushort inputGlyphCount;
        private ushort[] inputSequence;
        private ushort lookaheadGlyphCount;
        private ushort[] lookaheadSequence;
        private ushort seqLookupCount;
        private SequenceLookup[] seqLookupRecords;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChainedSequenceRule" /> class.
        /// </summary>
        /// <param name="fontSource">The font source.</param>
        public ChainedSequenceRule(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        /// <summary>
        /// Read the font information from the font file.
        /// </summary>
        /// <param name="reader">Font reader.</param>
        public override void Read(OpenTypeFontReader reader)
        {
            // The record is read inline in this order: backtrack, input, lookahead, then lookup
            // records, each preceded by its count. The input array leaves out the first glyph, so
            // it holds inputGlyphCount - 1 values, as in ClassSequenceRule.
            this.backtrackGlyphCount = reader.ReadUShort();
            this.backtrackSequence = new ushort[this.backtrackGlyphCount];
            for (int i = 0; i < this.backtrackGlyphCount; i++)
            {
                this.backtrackSequence[i] = reader.ReadUShort();
            }

            this.inputGlyphCount = reader.ReadUShort();
            this.inputSequence = new ushort[this.inputGlyphCount - 1];
            for (int i = 0; i < this.inputGlyphCount - 1; i++)
            {
                this.inputSequence[i] = reader.ReadUShort();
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
                SequenceLookup seqLookup = new SequenceLookup();
                seqLookup.Read(reader);

                this.seqLookupRecords[i] = seqLookup;
            }
        }

        /// <summary>
        /// Writes the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Write(FontWriter writer)
        {
            // Mirrors Read field for field, so the written record has the same field order and
            // counts as the one that was read.
            writer.WriteUShort(this.backtrackGlyphCount);
            for (int i = 0; i < this.backtrackGlyphCount; i++)
            {
                writer.WriteUShort(this.backtrackSequence[i]);
            }

            writer.WriteUShort(this.inputGlyphCount);
            for (int i = 0; i < this.inputGlyphCount - 1; i++)
            {
                writer.WriteUShort(this.inputSequence[i]);
            }

            writer.WriteUShort(this.lookaheadGlyphCount);
            for (int i = 0; i < this.lookaheadGlyphCount; i++)
            {
                writer.WriteUShort(this.lookaheadSequence[i]);
            }

            writer.WriteUShort(this.seqLookupCount);

            for (int i = 0; i < this.seqLookupCount; i++)
            {
                SequenceLookup seqLookup = this.seqLookupRecords[i];
                seqLookup.Write(writer);
            }
        }
    }
}
