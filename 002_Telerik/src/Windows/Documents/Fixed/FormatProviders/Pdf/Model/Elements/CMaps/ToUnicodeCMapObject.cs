/*
 * Presents an embedded CMap encoding as a ToUnicode object. The base class is built on the
 * encoding's CMap table. Unicode lookups are forwarded to the encoding. On export,
 * CopyPropertiesFrom writes the used characters into that table. EncodingType is always Embedded.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding;
using Telerik.Windows.Documents.Fixed.Model.Text;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.CMaps
{
    internal class ToUnicodeCMapObject : CMapObject, IToUnicodeEncodingObject
    {
        private readonly IEmbeddedCmapEncoding encoding;

        public ToUnicodeCMapObject(IEmbeddedCmapEncoding encoding)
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

        /// <summary>
        /// The context is not used. Each used character adds one char-code-to-Unicode mapping, in
        /// enumeration order, to the table shared with the encoding. What a repeated char code does
        /// is decided by the table, and an empty sequence leaves the table unchanged.
        /// </summary>
        public void CopyPropertiesFrom(IPdfExportContext context, IEnumerable<CharInfo> usedCharacters)
        {
            foreach (CharInfo usedCharacter in usedCharacters)
            {
                this.CMapTable.AddCharCodeToUnicodeMapping(usedCharacter.CharCode, usedCharacter.Unicode);
            }
        }

        public bool TryGetUnicode(CharCode code, out string unicode)
        {
            return this.Encoding.TryGetUnicode(code, out unicode);
        }
    }
}
