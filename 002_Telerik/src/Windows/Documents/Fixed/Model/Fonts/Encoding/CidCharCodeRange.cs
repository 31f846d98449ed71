/*
 * Character code range that also carries a CID, defaulting to 0, which EmbeddedCMapEncoding pairs
 * with the range's first code.
 */
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal class CidCharCodeRange : CharCodeRange
    {
        private readonly int cid;

        public CidCharCodeRange(CharCode start, CharCode end, int cid = 0) : base(start, end)
        {
           this.cid = cid;
        }

        public int Cid
        {
            get { return this.cid; }
        }
    }
}
