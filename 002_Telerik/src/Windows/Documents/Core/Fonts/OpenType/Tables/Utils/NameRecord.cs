/*
 * Holds a name record of six 16-bit fields, which Read and Write handle in the same order, 12
 * bytes in all. Equals and GetHashCode both use the same five fields and leave Offset out. Two
 * records that differ only in Offset therefore compare equal and share one key in a hashed
 * collection.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal class NameRecord
    {
        public ushort PlatformID { get; private set; }

        public ushort EncodingID { get; private set; }

        public ushort LanguageID { get; private set; }

        public ushort NameID { get; private set; }

        public ushort Length { get; private set; }

        public ushort Offset { get; private set; }

        public override bool Equals(object obj)
        {
            NameRecord otherRecord = obj as NameRecord;

            if (otherRecord == null)
            {
                return false;
            }

            // Offset is not compared, so records that point to different string data but have the
            // same IDs and length are equal.
            if (this.EncodingID == otherRecord.EncodingID &&
                this.LanguageID == otherRecord.LanguageID &&
                this.Length == otherRecord.Length &&
                this.NameID == otherRecord.NameID &&
                this.PlatformID == otherRecord.PlatformID)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // The hash combines the same five fields that Equals compares, which keeps equal
            // records hashing alike. With every field 0 the result is 17 × 23^5 = 109417831.
            int returnValue = 17;
            returnValue = returnValue * 23 + this.PlatformID.GetHashCode();
            returnValue = returnValue * 23 + this.EncodingID.GetHashCode();
            returnValue = returnValue * 23 + this.LanguageID.GetHashCode();
            returnValue = returnValue * 23 + this.NameID.GetHashCode();
            returnValue = returnValue * 23 + this.Length.GetHashCode();

            return returnValue;
        }

        public void Read(OpenTypeFontReader reader)
        {
            this.PlatformID = reader.ReadUShort();
            this.EncodingID = reader.ReadUShort();
            this.LanguageID = reader.ReadUShort();
            this.NameID = reader.ReadUShort();
            this.Length = reader.ReadUShort();
            this.Offset = reader.ReadUShort();
        }

        public void Write(FontWriter writer)
        {
            writer.WriteUShort(this.PlatformID);
            writer.WriteUShort(this.EncodingID);
            writer.WriteUShort(this.LanguageID);
            writer.WriteUShort(this.NameID);
            writer.WriteUShort(this.Length);
            writer.WriteUShort(this.Offset);
        }
    }
}
