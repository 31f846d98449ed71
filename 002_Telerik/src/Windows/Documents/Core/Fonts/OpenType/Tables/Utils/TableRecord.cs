/*
 * Describes one entry of a font's table directory as four 32-bit fields: tag, checksum, offset and
 * length. They are read and written in that fixed order, 16 bytes per record. ToString shows the
 * tag as text through Tags.GetStringFromTag.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal class TableRecord
    {
        public uint Tag
        {
            get;
            set;
        }

        public uint CheckSum
        {
            get;
            set;
        }

        public uint Offset
        {
            get;
            set;
        }

        public uint Length
        {
            get;
            set;
        }

        /// <summary>
        /// Overwrites all four properties. Because the setters are public, a record can also be
        /// filled in directly before Write.
        /// </summary>
        public void Read(OpenTypeFontReader reader)
        {
            this.Tag = reader.ReadULong();
            this.CheckSum = reader.ReadULong();
            this.Offset = reader.ReadULong();
            this.Length = reader.ReadULong();
        }

        public void Write(FontWriter writer)
        {
            writer.WriteULong(this.Tag);
            writer.WriteULong(this.CheckSum);
            writer.WriteULong(this.Offset);
            writer.WriteULong(this.Length);
        }

        public override string ToString()
        {
            return Tags.GetStringFromTag(this.Tag);
        }
    }
}
