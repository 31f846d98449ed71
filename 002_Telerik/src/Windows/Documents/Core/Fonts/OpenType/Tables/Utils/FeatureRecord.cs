/*
 * Reads a 32-bit feature tag followed by a 16-bit offset. The properties are set only by Read, and
 * ToString shows the tag as text through Tags.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal class FeatureRecord
    {
        public uint FeatureTag { get; private set; }

        public ushort FeatureOffset { get; private set; }

        public void Read(OpenTypeFontReader reader)
        {
            this.FeatureTag = reader.ReadULong();
            this.FeatureOffset = reader.ReadUShort();
        }

        public override string ToString()
        {
            return Tags.GetStringFromTag(this.FeatureTag);
        }
    }
}
