using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    internal class ClassRangeRecord : TableBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassRangeRecord" /> class.
        /// </summary>
        /// <param name="fontSource">The font source.</param>
        public ClassRangeRecord(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        /// <summary>
        /// Gets the start glyph ID.
        /// </summary>
        public ushort StartGlyphID { get; private set; }

        /// <summary>
        /// Gets the end glyph ID.
        /// </summary>
        public ushort EndGlyphID { get; private set; }

        /// <summary>
        /// Gets the class.
        /// </summary>
        public ushort Class { get; private set; }

        /// <summary>
        /// Read the font information from the font file.
        /// </summary>
        /// <param name="reader">Font reader.</param>
        public override void Read(OpenTypeFontReader reader)
        {
            // Three ushorts in fixed order, six bytes per record. ClassDefFormat2 reads these
            // records back to back, so this order must not change.
            this.StartGlyphID = reader.ReadUShort();
            // EndGlyphID is inclusive: ClassDefFormat2 matches a glyph equal to it.
            this.EndGlyphID = reader.ReadUShort();
            this.Class = reader.ReadUShort();
        }

        /// <summary>
        /// Writes the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Write(FontWriter writer)
        {
            // Same field order as Read.
            writer.WriteUShort(this.StartGlyphID);
            writer.WriteUShort(this.EndGlyphID);
            writer.WriteUShort(this.Class);
        }
    }
}
