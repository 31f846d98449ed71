/*
 * Holds a cmap encoding record: a 16-bit platform ID, a 16-bit encoding ID and a 32-bit offset.
 * Read and Write use the same field order and widths, 2 + 2 + 4 = 8 bytes, so a record survives a
 * round trip unchanged.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal class EncodingRecord
    {
        public ushort PlatformId { get; set; }

        public ushort EncodingId { get; set; }

        public uint Offset { get; set; }

        public void Read(OpenTypeFontReader reader)
        {
            this.PlatformId = reader.ReadUShort();
            this.EncodingId = reader.ReadUShort();
            this.Offset = reader.ReadULong();
        }

        internal void Write(FontWriter writer)
        {
            writer.WriteUShort(this.PlatformId);
            writer.WriteUShort(this.EncodingId);
            writer.WriteULong(this.Offset);
        }
    }
}
