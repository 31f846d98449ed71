using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    internal class ClassSequenceRule : TableBase
    {
        /// <summary>
        /// Defines an array of lookups of the glyphs for the sequence.
        /// </summary>
        internal SequenceLookup[] SeqLookupRecords;
        /// <summary>
        /// glyphCount includes the first glyph of the sequence, which is not stored, so
        /// inputSequence holds glyphCount - 1 entries. Example: glyphCount 3 gives two stored
        /// values.
        /// </summary>
        private ushort glyphCount;
        private ushort seqLookupCount;
        private ushort[] inputSequence;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassSequenceRule" /> class.
        /// </summary>
        /// <param name="fontSource">The font source.</param>
        public ClassSequenceRule(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        /// <summary>
        /// Read the font information from the font file.
        /// </summary>
        /// <param name="reader">Font reader.</param>
        public override void Read(OpenTypeFontReader reader)
        {
            // Both counts come before the input array in the file. seqLookupCount must therefore
            // be read here, even though its records follow the array.
            this.glyphCount = reader.ReadUShort();
            this.seqLookupCount = reader.ReadUShort();
            this.inputSequence = new ushort[this.glyphCount - 1];
            for (int i = 0; i < this.glyphCount - 1; i++)
            {
                this.inputSequence[i] = reader.ReadUShort();
            }

            this.SeqLookupRecords = new SequenceLookup[this.seqLookupCount];
            for (int i = 0; i < this.seqLookupCount; i++)
            {
                var seqLookup = new SequenceLookup();
                seqLookup.Read(reader);

                this.SeqLookupRecords[i] = seqLookup;
            }
        }

        /// <summary>
        /// Writes the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Write(FontWriter writer)
        {
            // Mirrors Read: both counts, then glyphCount - 1 input values, then the lookup
            // records.
            writer.WriteUShort(this.glyphCount);
            writer.WriteUShort(this.seqLookupCount);

            for (int i = 0; i < this.glyphCount - 1; i++)
            {
                writer.WriteUShort(this.inputSequence[i]);
            }

            for (int i = 0; i < this.seqLookupCount; i++)
            {
                SequenceLookup sequenceLookup = this.SeqLookupRecords[i];
                sequenceLookup.Write(writer);
            }
        }
    }
}
