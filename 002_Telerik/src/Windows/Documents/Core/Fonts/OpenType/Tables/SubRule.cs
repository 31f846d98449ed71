/*
 * Holds one contextual rule: the input glyph IDs that follow the first glyph, and its substitution
 * lookup records. IsMatch compares only the glyphs after startIndex; it never checks the glyph at
 * startIndex itself. Read stores one fewer ID than the stored glyph count, and Write adds that one
 * back, so the count survives a round trip.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils;
    using Telerik.Windows.Documents.Core.Fonts.Utils;

    internal class SubRule : TableBase
    {
        private ushort[] input;
        private SubstLookupRecord[] substitutions;

        public SubRule(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// For input [20, 30] and startIndex 5, positions 6 and 7 must hold glyphs 20 and 30. An
        /// empty input always matches. There is no bounds check here, so the caller must ensure
        /// that startIndex + input.Length is less than the sequence's Count.
        /// </summary>
        public bool IsMatch(GlyphsSequence glyphIDs, int startIndex)
        {
            for (int i = 0; i < this.input.Length; i++)
            {
                if (glyphIDs[startIndex + i + 1].GlyphId != this.input[i])
                {
                    return false;
                }
            }

            return true;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            ushort glyphCount = reader.ReadUShort();
            ushort substitutionsCount = reader.ReadUShort();

            // The stored count includes the first glyph, which is not stored here: a count of 3
            // reads 2 IDs. A count of 0 gives a length of -1, and the array creation then throws.
            this.input = new ushort[glyphCount - 1];
            this.substitutions = new SubstLookupRecord[substitutionsCount];

            for (int i = 0; i < this.input.Length; i++)
            {
                this.input[i] = reader.ReadUShort();
            }

            for (int i = 0; i < substitutionsCount; i++)
            {
                this.substitutions[i] = new SubstLookupRecord(this.FontSource);
                this.substitutions[i].Read(reader);
            }
        }

        public override void Write(FontWriter writer)
        {
            ushort count = (ushort)this.input.Length;
            // Restores the count of the first glyph: 2 stored IDs are written as 3.
            writer.WriteUShort((ushort)(count + 1));

            ushort substCount = (ushort)this.substitutions.Length;
            writer.WriteUShort(substCount);

            // The input IDs must come before the lookup records, the same order Read uses.
            for (int i = 0; i < count; i++)
            {
                writer.WriteUShort(input[i]);
            }

            for (int i = 0; i < substCount; i++)
            {
                SubstLookupRecord record = substitutions[i];

                record.Write(writer);
            }
        }
    }
}
