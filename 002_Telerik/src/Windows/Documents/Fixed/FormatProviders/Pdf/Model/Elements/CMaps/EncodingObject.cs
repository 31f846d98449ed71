/*
 * Presents an embedded CMap encoding as a CID encoding object. The base class receives the
 * encoding's own CMap table, and CID lookups are forwarded unchanged to the encoding. EncodingType
 * is always Embedded.
 */
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.CMaps
{
    internal class EncodingObject : CMapObject, ICidEncodingObject
    {
        private readonly IEmbeddedCmapEncoding encoding;

        public EncodingObject(IEmbeddedCmapEncoding encoding)
            : base(encoding.CMapTable)
        {
            this.encoding = encoding;
        }

        public ICMapEncoding Encoding
        {
            get
            {
                return this.encoding;
            }
        }

        public EncodingType EncodingType
        {
            get
            {
                return EncodingType.Embedded;
            }
        }

        public bool TryGetCidCode(CharCode code, out int cid)
        {
            return this.Encoding.TryGetCidCode(code, out cid);
        }
    }
}
