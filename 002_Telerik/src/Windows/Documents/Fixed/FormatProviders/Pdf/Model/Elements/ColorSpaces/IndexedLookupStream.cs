/*
 * Holds the raw bytes of an indexed colour lookup table as a PDF stream object. On import,
 * InterpretData replaces the array with the stream's decoded bytes. On export, GetData hands back
 * that same array, so bytes read in are written out unchanged. Equality and hashing both go by
 * byte content, so two tables with equal bytes compare as equal.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces
{
    internal class IndexedLookupStream : PdfStreamObjectBase
    {
        private byte[] data;

        /// <summary>
        /// Leaves the data null until InterpretData fills it during import.
        /// </summary>
        public IndexedLookupStream()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IndexedLookupStream"/> class.
        /// </summary>
        /// <param name="data">The indexed lookup data.</param>
        public IndexedLookupStream(byte[] data)
        {
            this.data = data;
        }

        /// <summary>
        /// Returns the stored array itself typed as a sequence, so no copy is made.
        /// </summary>
        public IEnumerable<byte> Data
        {
            get
            {
                return this.data;
            }
        }

        protected override void InterpretData(PostScriptReader reader, IPdfImportContext context, PdfStreamBase stream)
        {
            this.data = stream.ReadDecodedPdfData();
        }

        protected override byte[] GetData(IPdfExportContext context)
        {
            return this.data;
        }

        public override bool Equals(object obj)
        {
            IndexedLookupStream other = obj as IndexedLookupStream;
            if (other == null)
            {
                return false;
            }

            // Comparing lengths first rejects arrays of different size before any element is
            // compared.
            if (this.data.Length != other.data.Length)
            {
                return false;
            }

            return this.data.ArrayValuesEquals(other.data);
        }

        public override int GetHashCode()
        {
            if (this.data == null)
            {
                return 0;
            }

            // For bytes {1, 2} the hash is 17*31+1 = 528, then 528*31+2 = 16370. Unchecked lets
            // large tables wrap around instead of throwing.
            int hash = 17;
            foreach (byte value in this.data)
            {
                hash = unchecked(hash * 31 + value);
            }

            return hash;
        }
    }
}
