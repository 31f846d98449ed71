/*
 * Translates CIDs to glyph ids, either one-to-one when no table is given or through a table of
 * two-byte big-endian entries indexed by CID.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using System.Text;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal class CidToGidMap : ICidToGidMap
    {
        private readonly byte[] data;

        public CidToGidMap()
        {
            this.data = null;
        }

        public CidToGidMap(byte[] data)
        {
            this.data = data;
        }

        public bool IsIdentityMapping
        {
            get { return this.data == null; }
        }

        public byte[] Data
        {
            get { return this.data; }
        }

        public ushort GetGlyphId(int charCode)
        {
            if (this.IsIdentityMapping)
            {
                return (ushort)charCode;
            }

            // The offset is computed as long so a large code can't overflow it; entry 3, for
            // example, is read from bytes 6 and 7, and codes past the table or below zero give
            // glyph 0.
            long offset = 2L * charCode;
            if (charCode < 0 || offset + 1 >= this.Data.Length)
            {
                return 0;
            }

            return BytesHelper.GetUInt16BE(this.Data, (int)offset);
        }
    }
}
