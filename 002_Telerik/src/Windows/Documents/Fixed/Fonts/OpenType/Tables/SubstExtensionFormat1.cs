/*
 * Wraps a substitution subtable that lives at a 32-bit offset. Read keeps only the wrapped lookup
 * type and the offset. The first Apply loads the real subtable, and every Apply call is handed on
 * to it.
 */
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class SubstExtensionFormat1 : ExtensionSubstitution
    {
        private const int Format = 1;

        private ushort extensionLookupType;
        private uint extensionOffset;
        private SubTable subTable;

        public SubstExtensionFormat1(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        public SubTable SubTable
        {
            get
            {
                if (this.subTable == null)
                {
                    this.subTable = this.ReadSubtable();
                }
                return this.subTable;
            }
        }

        /// <summary>
        /// Loads the subtable on the first call, and later calls reuse it.
        /// </summary>
        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            return this.SubTable.Apply(glyphIDs);
        }

        public override void Read(OpenTypeFontReader reader)
        {
            this.extensionLookupType = reader.ReadUShort();
            // Read as a 32-bit value, unlike the 16-bit offsets of the other subtables here.
            this.extensionOffset = reader.ReadULong();
        }

        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(SubstExtensionFormat1.Format);
            writer.WriteUShort(this.extensionLookupType);
            writer.WriteULong(this.extensionOffset);
        }

        /// <summary>
        /// The target starts at this table's Offset plus extensionOffset; e.g. Offset 1000 and
        /// extensionOffset 200 seek to 1200. The subtable is built for extensionLookupType and gets
        /// 1200 as its own Offset. The seek and read are enclosed by BeginReadingBlock and
        /// EndReadingBlock.
        /// </summary>
        private SubTable ReadSubtable()
        {
            this.Reader.BeginReadingBlock();

            long startOffset = this.Offset + this.extensionOffset;
            this.Reader.Seek(startOffset, System.IO.SeekOrigin.Begin);
            SubTable subTable = SubTable.ReadSubTable(this.FontSource, this.Reader, this.extensionLookupType);
            subTable.Offset = startOffset;

            this.Reader.EndReadingBlock();

            return subTable;
        }
    }
}
