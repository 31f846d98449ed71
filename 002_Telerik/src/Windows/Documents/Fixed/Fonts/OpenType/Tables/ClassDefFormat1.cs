/*
 * Maps a contiguous run of glyph ids, starting at startGlyphID, to class values by array index;
 * ids outside the run get class 0. Read takes the start and the count that follow the format, and
 * Write emits the format, start, count and values.
 */
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    internal class ClassDefFormat1 : ClassDef
    {
        private const int Format = 1;
        private ushort startGlyphID;
        private ushort[] classValues;

        public ClassDefFormat1(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public override void Read(OpenTypeFontReader reader)
        {
            this.startGlyphID = reader.ReadUShort();
            ushort count = reader.ReadUShort();
            this.classValues = new ushort[count];

            for (int i = 0; i < count; i++)
            {
                this.classValues[i] = reader.ReadUShort();
            }
        }

        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(Format);
            writer.WriteUShort(this.startGlyphID);
            writer.WriteUShort((ushort)this.classValues.Length);
            for (int i = 0; i < this.classValues.Length; i++)
            {
                writer.WriteUShort(this.classValues[i]);
            }
        }

        internal override ushort GetClassDef(uint glyphId)
        {
            // Class 0 is returned for any glyph outside the run.
            ushort value = 0;

            // Range check is faster than dictionary look-up
            if (glyphId >= this.startGlyphID && glyphId < this.startGlyphID + this.classValues.Length)
            {
                // Example: start 10 with three values maps ids 10, 11 and 12 to entries 0, 1 and
                // 2; id 13 fails the upper bound and gets 0.
                value = this.classValues[glyphId - this.startGlyphID];
            }

            return value;
        }
    }
}
