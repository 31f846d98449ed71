/*
 * Adds the x-height, cap height, default and break characters and maximum context to the version 1
 * fields. ReadOs2Table uses this class for tables of version 2, 3 and 4.
 */
using System;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class Os2Version4 : Os2Version1
    {
        private const int Version = 4;

        private short sxHeight;
        private short sCapHeight;
        private ushort usDefaultChar;
        private ushort usBreakChar;
        private ushort usMaxContext;

        public Os2Version4(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Reads ten more bytes after the version 1 fields, two shorts and then three ushorts, in
        /// the same order Write emits them.
        /// </summary>
        public override void Read(OpenTypeFontReader reader)
        {
            base.Read(reader);
            this.sxHeight = reader.ReadShort();
            this.sCapHeight = reader.ReadShort();
            this.usDefaultChar = reader.ReadUShort();
            this.usBreakChar = reader.ReadUShort();
            this.usMaxContext = reader.ReadUShort();
        }

        public override void Write(FontWriter writer)
        {
            base.Write(writer);
            writer.WriteShort(this.sxHeight);
            writer.WriteShort(this.sCapHeight);
            writer.WriteUShort(this.usDefaultChar);
            writer.WriteUShort(this.usBreakChar);
            writer.WriteUShort(this.usMaxContext);
        }

        public override void WriteVersion(FontWriter writer)
        {
            writer.WriteUShort(Os2Version4.Version);
        }
    }
}
