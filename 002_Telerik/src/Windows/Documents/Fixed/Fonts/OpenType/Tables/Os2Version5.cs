/*
 * Appends the lower and upper optical point sizes, two ushorts, to the version 4 fields, reading
 * and writing them after everything the base classes handle.
 */
using System;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class Os2Version5 : Os2Version4
    {
        private const int Version = 5;

        private ushort usLowerOpticalPointSize;
        private ushort usUpperOpticalPointSize;

        public Os2Version5(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Base Read chains through versions 4, 1 and 0 before these four final bytes are read.
        /// </summary>
        public override void Read(OpenTypeFontReader reader)
        {
            base.Read(reader);
            this.usLowerOpticalPointSize = reader.ReadUShort();
            this.usUpperOpticalPointSize = reader.ReadUShort();
        }

        public override void Write(FontWriter writer)
        {
            base.Write(writer);
            writer.WriteUShort(this.usLowerOpticalPointSize);
            writer.WriteUShort(this.usUpperOpticalPointSize);
        }

        /// <summary>
        /// Writes 5 as the version, which Os2.Write emits before any field.
        /// </summary>
        public override void WriteVersion(FontWriter writer)
        {
            writer.WriteUShort(Os2Version5.Version);
        }
    }
}
