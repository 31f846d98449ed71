/*
 * Reads and writes the three 16-bit fields that precede a kerning subtable: version, length and
 * coverage, in that order on both paths. The version is checked only by a debug assertion and is
 * written back exactly as read.
 */
using System.Diagnostics;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.TrueTypeTables
{
    internal class KerningSubTableHeader
    {
        private ushort version;

        public KerningSubTableHeader()
        {
        }

        public ushort Coverage
        {
            get;
            private set;
        }

        public ushort Length
        {
            get;
            private set;
        }

        internal void Read(OpenTypeFontReader reader)
        {
            this.version = reader.ReadUShort();
            Debug.Assert(this.version == 0);

            this.Length = reader.ReadUShort();
            this.Coverage = reader.ReadUShort();
        }

        internal void Write(FontWriter writer)
        {
            writer.WriteUShort(this.version);
            writer.WriteUShort(this.Length);
            writer.WriteUShort(this.Coverage);
        }
    }
}
