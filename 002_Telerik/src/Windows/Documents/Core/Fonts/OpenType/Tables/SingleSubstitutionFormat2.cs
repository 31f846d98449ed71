/*
 * Performs a single substitution from a list. A covered glyph's coverage index selects its
 * replacement from the substitutes array, which Read fills after the base data. Uncovered glyphs
 * are copied unchanged, and the output keeps the input's order. Read must run before Apply, since
 * the array is created there.
 */
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal class SingleSubstitutionFormat2 : SingleSubstitution
    {
        private ushort[] substitutes;

        public SingleSubstitutionFormat2(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            int count = glyphIDs.Count;

            GlyphsSequence substitutes = new GlyphsSequence(count);

            for (int i = 0; i < count; i++)
            {
                GlyphInfo glyphInfo = glyphIDs[i];

                // The coverage index doubles as the position in substitutes: a glyph with coverage
                // index 2 becomes substitutes[2].
                int substIndx = this.Coverage.GetCoverageIndex(glyphInfo.GlyphId);

                if (substIndx < 0)
                {
                    substitutes.Add(glyphInfo);
                }
                else
                {
                    // This requires every coverage index to be below substitutes.Length; a larger
                    // index makes the array access throw IndexOutOfRangeException.
                    substitutes.Add((uint)this.substitutes[substIndx], glyphInfo.Form);
                }
            }

            return substitutes;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            base.Read(reader);

            // A glyph count of 0 gives an empty array, so no covered glyph can be substituted.
            ushort glyphCount = reader.ReadUShort();

            this.substitutes = new ushort[glyphCount];
            for (int i = 0; i < glyphCount; i++)
            {
                this.substitutes[i] = reader.ReadUShort();
            }
        }

        public override void Write(FontWriter writer)
        {
            // The format number 2 comes first, then the base data, then the count and the glyph
            // IDs.
            writer.WriteUShort(2);
            base.Write(writer);

            writer.WriteUShort((ushort)this.substitutes.Length);

            for (int i = 0; i < this.substitutes.Length; i++)
            {
                writer.WriteUShort(this.substitutes[i]);
            }
        }
    }
}
