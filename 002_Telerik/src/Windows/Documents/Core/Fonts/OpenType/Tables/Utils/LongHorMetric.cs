/*
 * Holds a horizontal metric: an unsigned 16-bit advance width and a signed 16-bit left side
 * bearing, so the bearing may be negative. Write uses the same order as Read, 4 bytes in all.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal class LongHorMetric
    {
        public ushort AdvanceWidth { get; private set; }

        public short LSB { get; private set; }

        public void Read(OpenTypeFontReader reader)
        {
            this.AdvanceWidth = reader.ReadUShort();
            this.LSB = reader.ReadShort();
        }

        public void Write(FontWriter writer)
        {
            writer.WriteUShort(this.AdvanceWidth);
            writer.WriteShort(this.LSB);
        }

        public override string ToString()
        {
            return string.Format("AdvancedWidth: {0}; LSB: {1}", this.AdvanceWidth, this.LSB);
        }
    }
}
