namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal class LangSysRecord
    {
        public ushort LangSysTag { get; private set; }

        public ushort LangSysOffset { get; private set; }

        public void Read(OpenTypeFontReader reader)
        {
            this.LangSysTag = reader.ReadUShort();
            this.LangSysOffset = reader.ReadUShort();
        }

        internal void Write(FontWriter writer)
        {
            writer.WriteUShort(this.LangSysTag);
            writer.WriteUShort(this.LangSysOffset);
        }
    }
}
