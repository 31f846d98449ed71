/*
 * Models one segment header of a PFB font file: its start offset and fixed length, plus the uint
 * read after two leading fields. It also answers whether a stream position falls inside the
 * header.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Pfb
{
    using Telerik.Windows.Documents.Utilities;

    internal class PfbHeader
    {
        private readonly long offset;
        private readonly int headerLength;

        public long Offset { get { return this.offset; } }
        public int HeaderLength { get { return this.headerLength; } }

        public uint NextHeaderOffset
        {
            get;
            private set;
        }

        public PfbHeader(long offset, int headerLength = 6) //// The PostScript Language Reference says that the PFB header length is 6 bytes
        {
            Guard.ThrowExceptionIfLessThan(0, offset, "offset");
            this.offset = offset;
            this.headerLength = headerLength;
        }

        public void Read(PfbFontReader reader)
        {
            Guard.ThrowExceptionIfNull(reader, "reader");

            // The first two Read calls advance past the leading fields before the uint; their
            // values are not stored.
            int type = reader.Read();
            int segment = reader.Read();
            this.NextHeaderOffset = reader.ReadUInt();
        }

        public bool IsPositionInside(long position)
        {
            // The range is half-open: with Offset 100 and the default length 6, positions 100
            // through 105 are inside and 106 is not.
            if (this.Offset <= position)
            {
                return position < this.Offset + this.HeaderLength;
            }

            return false;
        }
    }
}
