/*
 * Holds one alternate set: a glyph count followed by that many glyph IDs. Read and Write use the
 * same layout, so a set that was read writes back with the same values.
 */
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class AlternateSet : TableBase
    {
        /// <summary>
        /// Null until Read runs; it then holds exactly the count read from the stream.
        /// </summary>
        internal ushort[] AlternateGlyphIDs;

        public AlternateSet(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public override void Read(OpenTypeFontReader reader)
        {
            ushort alternateGlyphCount = reader.ReadUShort();
            this.AlternateGlyphIDs = new ushort[alternateGlyphCount];
            for (int i = 0; i < alternateGlyphCount; i++)
            {
                this.AlternateGlyphIDs[i] = reader.ReadUShort();
            }
        }

        public override void Write(Core.Fonts.FontWriter writer)
        {
            // The count is taken from the array length, so Write stays consistent with the array
            // even if it was replaced after Read.
            writer.WriteUShort((ushort)this.AlternateGlyphIDs.Length);
            for (int i = 0; i < this.AlternateGlyphIDs.Length; i++)
            {
                writer.WriteUShort(this.AlternateGlyphIDs[i]);
            }
        }
    }
}
