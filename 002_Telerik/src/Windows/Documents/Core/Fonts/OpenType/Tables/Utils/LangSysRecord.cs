/*
 * Reads and writes a 32-bit language system tag and a 16-bit offset. Both use the same order, 6
 * bytes in all, and the properties can be set only by Read.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal class LangSysRecord
    {
        public uint LangSysTag { get; private set; }

        public ushort LangSysOffset { get; private set; }

        public void Read(OpenTypeFontReader reader)
        {
            this.LangSysTag = reader.ReadULong();
            this.LangSysOffset = reader.ReadUShort();
        }

        internal void Write(FontWriter writer)
        {
            writer.WriteULong(this.LangSysTag);
            writer.WriteUShort(this.LangSysOffset);
        }
    }
}
