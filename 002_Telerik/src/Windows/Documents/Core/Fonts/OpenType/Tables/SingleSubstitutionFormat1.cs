/*
 * Performs a single substitution by delta. Each glyph that the base Coverage covers is replaced by
 * its ID plus deltaGlyphId, wrapped to 16 bits; all other glyphs are copied unchanged. The output
 * keeps the input's length and order. Read and Write handle the base data first and the delta
 * after it.
 */
using System.Linq;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal class SingleSubstitutionFormat1 : SingleSubstitution
    {
        private ushort deltaGlyphId;

        public SingleSubstitutionFormat1(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            GlyphsSequence substitutes = new GlyphsSequence(glyphIDs.Count);

            for (int i = 0; i < glyphIDs.Count; i++)
            {
                GlyphInfo glyphInfo = glyphIDs[i];
                uint glyphID = glyphInfo.GlyphId;

                // A negative coverage index means the glyph is not covered.
                if (this.Coverage.GetCoverageIndex(glyphID) < 0)
                {
                    substitutes.Add(glyphInfo);
                }
                else
                {
                    // The ushort cast wraps the sum: glyph 65530 with delta 10 becomes 4. The
                    // glyph's Form is kept.
                    substitutes.Add((uint)(ushort)(glyphID + this.deltaGlyphId), glyphInfo.Form);
                }
            }

            return substitutes;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            base.Read(reader);

            this.deltaGlyphId = reader.ReadUShort();
        }

        public override void Write(FontWriter writer)
        {
            // The format number 1 is written before the base data. Read does not consume it here.
            writer.WriteUShort(1);
            base.Write(writer);

            writer.WriteUShort(this.deltaGlyphId);
        }
    }
}
