using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.CMaps
{
    /// <summary>
    /// Represents one of the predefined CMap object.
    /// </summary>
    internal class EncodingPredefined : PdfName, ICidEncodingObject, IToUnicodeEncodingObject, IPredefinedEncoding
    {
        private readonly string name;
        private readonly ICMapEncoding cMapEncoding;

        /// <summary>
        /// Initializes a new instance of the <see cref="EncodingPredefined"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="cMapEncoding">The CMap encoding structure.</param>
        public EncodingPredefined(string name, ICMapEncoding cMapEncoding)
        {
            // The name is what gets written on export, so it must be neither null nor empty.
            Guard.ThrowExceptionIfNullOrEmpty(name, "name");

            this.name = name;
            this.cMapEncoding = cMapEncoding;
        }

        /// <summary>
        /// Gets the CMap name.
        /// </summary>
        /// <value>
        /// The CMap name.
        /// </value>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Gets the encoding type.
        /// </summary>
        /// <value>The CMap encoding type.</value>
        public EncodingType EncodingType
        {
            get
            {
                // Always Predefined, whatever the name, since this object stands for a named
                // predefined CMap.
                return EncodingType.Predefined;
            }
        }

        /// <summary>
        /// Gets the CMap encoding structure.
        /// </summary>
        /// <value>The CMap encoding structure.</value>
        public ICMapEncoding Encoding
        {
            get { return this.cMapEncoding; }
        }

        /// <summary>
        /// Serialized the reference to the CMap.
        /// </summary>
        /// <param name="writer">The PDF writer.</param>
        /// <param name="context">The PDF export context.</param>
        public override void Write(PdfWriter writer, IPdfExportContext context)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            // Only the CMap name is written, as a PDF name. The mapping held in cMapEncoding never
            // goes into the file, so a reader must know the predefined CMap by that name alone.
            writer.WritePdfName(this.Name);
        }

        /// <summary>
        /// Try retrieving cid code for given character code.
        /// </summary>
        /// <param name="code">Character code bytes.</param>
        /// <param name="cid">Cid value.</param>
        /// <returns>True if cid code is found. Otherwise false.</returns>
        public bool TryGetCidCode(CharCode code, out int cid)
        {
            // Lookups go straight to the CMap encoding structure. A false result is passed on
            // unchanged, and cid is whatever that structure sets.
            return this.cMapEncoding.TryGetCidCode(code, out cid);
        }

        /// <summary>
        /// Try retrieving the unicode value for the specified character code bytes.
        /// </summary>
        /// <param name="code">Character code bytes.</param>
        /// <param name="unicode">Unicode value.</param>
        /// <returns>True if unicode value is found. Otherwise false.</returns>
        public bool TryGetUnicode(CharCode code, out string unicode)
        {
            // Same delegation as TryGetCidCode, for Unicode text.
            return this.cMapEncoding.TryGetUnicode(code, out unicode);
        }
    }
}
