/*
 * Holds a fixed pair of a 32-bit Unicode value and a 16-bit glyph ID. Both are set only by the
 * constructor, so the glyph ID is limited to 0 through 65535.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal class UvsMappingRecord
    {
        private readonly uint unicodeValue;
        private readonly ushort glyphID;

        public UvsMappingRecord(uint unicodeValue, ushort glyphID)
        {
            this.unicodeValue = unicodeValue;
            this.glyphID = glyphID;
        }

        public uint UnicodeValue
        {
            get
            {
                return this.unicodeValue;
            }
        }

        public ushort GlyphID
        {
            get
            {
                return this.glyphID;
            }
        }
    }
}
