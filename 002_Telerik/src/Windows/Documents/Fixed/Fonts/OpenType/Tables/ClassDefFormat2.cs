/*
 * Maps glyph ids to classes through a list of inclusive glyph ranges, each carrying one class
 * value. Read loads the range records that follow the format, and Write emits the format, the
 * record count and the records.
 */
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    internal class ClassDefFormat2 : ClassDef
    {
        private const int Format = 2;
        private ClassRangeRecord[] classRangeRecords;

        public ClassDefFormat2(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public override void Read(OpenTypeFontReader reader)
        {
            ushort count = reader.ReadUShort();
            this.classRangeRecords = new ClassRangeRecord[count];
            for (int i = 0; i < count; i++)
            {
                var classRecord = new ClassRangeRecord(this.FontSource);
                classRecord.Read(reader);
                this.classRangeRecords[i] = classRecord;
            }
        }

        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(Format);
            writer.WriteUShort((ushort)this.classRangeRecords.Length);
            for (int i = 0; i < this.classRangeRecords.Length; i++)
            {
                this.classRangeRecords[i].Write(writer);
            }
        }

        internal override ushort GetClassDef(uint glyphId)
        {
            ushort value = 0;
            // Linear scan over the records: the first range containing the id wins, so where
            // ranges overlap, the earlier record decides. Example: a range 5 to 9 with class 2
            // gives glyph 9 class 2, and gives glyph 10 class 0 when no other range holds it.
            for (int i = 0; i < this.classRangeRecords.Length; i++)
            {
                var record = this.classRangeRecords[i];
                if (record.StartGlyphID <= glyphId && glyphId <= record.EndGlyphID)
                {
                    value = record.Class;
                    break;
                }
            }

            return value;
        }
    }
}
