/*
 * Reads a 32-bit script tag followed by a 16-bit offset. The properties are set only by Read, and
 * ToString shows the tag as text through Tags.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal class ScriptRecord
    {
        public uint ScriptTag { get; private set; }

        public ushort ScriptOffset { get; private set; }

        public void Read(OpenTypeFontReader reader)
        {
            this.ScriptTag = reader.ReadULong();
            this.ScriptOffset = reader.ReadUShort();
        }

        public override string ToString()
        {
            return Tags.GetStringFromTag(this.ScriptTag);
        }
    }
}
