/*
 * Extends the version 0 OS/2 table with two 32-bit code page range fields, which are read and
 * written after all version 0 fields by calling the base first.
 */
using System;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class Os2Version1 : Os2Version0
    {
        private const int Version = 1;

        /// <summary>
        /// Read with ReadULong, so each range takes four bytes after the version 0 fields.
        /// </summary>
        private uint ulCodePageRange1;
        private uint ulCodePageRange2;

        public Os2Version1(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// The base must run first so that the reader is positioned after the version 0 fields.
        /// </summary>
        public override void Read(OpenTypeFontReader reader)
        {
            base.Read(reader);
            this.ulCodePageRange1 = reader.ReadULong();
            this.ulCodePageRange2 = reader.ReadULong();
        }

        public override void Write(FontWriter writer)
        {
            base.Write(writer);
            writer.WriteULong(this.ulCodePageRange1);
            writer.WriteULong(this.ulCodePageRange2);
        }

        public override void WriteVersion(FontWriter writer)
        {
            writer.WriteUShort(Os2Version1.Version);
        }
    }
}
