/*
 * Holds one context rule, made of its input glyphs after the first and its lookup records. Read
 * and Write use the same order: glyph count, lookup count, input glyphs, then records.
 */
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class SequenceRule : TableBase
    {
        /// <summary>
        /// The format 1 context subtable scans these records for a matching sequence index.
        /// </summary>
        internal SequenceLookup[] SeqLookupRecords;

        private ushort seqLookupCount;
        private ushort[] inputSequence;

        public SequenceRule(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public override void Read(OpenTypeFontReader reader)
        {
            // The glyph count is a local value; the array leaves out the first glyph, and Write
            // recomputes the count as its length plus one.
            ushort glyphCount = reader.ReadUShort();
            this.seqLookupCount = reader.ReadUShort();
            // Example: a glyph count of 3 gives two stored glyphs. A count of 0 gives a length of
            // -1, and creating the array then throws OverflowException.
            this.inputSequence = new ushort[glyphCount - 1];
            for (int i = 0; i < this.inputSequence.Length; i++)
            {
                this.inputSequence[i] = reader.ReadUShort();
            }

            this.SeqLookupRecords = new SequenceLookup[this.seqLookupCount];
            for (int i = 0; i < this.seqLookupCount; i++)
            {
                SequenceLookup seqLookup = new SequenceLookup();
                seqLookup.Read(reader);
                this.SeqLookupRecords[i] = seqLookup;
            }
        }

        public override void Write(FontWriter writer)
        {
            // Cannot exceed 65535, because the array length came from a ushort minus one.
            writer.WriteUShort((ushort)(this.inputSequence.Length + 1)); 
            writer.WriteUShort(this.seqLookupCount);

            for (int i = 0; i < this.inputSequence.Length; i++)
            {
                writer.WriteUShort(this.inputSequence[i]);
            }

            for (int i = 0; i < this.SeqLookupRecords.Length; i++)
            {
                this.SeqLookupRecords[i].Write(writer);
            }
        }
    }
}
