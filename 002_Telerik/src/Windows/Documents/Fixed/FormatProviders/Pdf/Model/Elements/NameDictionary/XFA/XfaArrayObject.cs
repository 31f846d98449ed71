using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.XFA
{
    /// <summary>
    /// Encapsulates a PDF Document XfaArrayObject.
    /// The XfaArrayObject is part of the AcroForm object.
    /// <see cref="XFAStream"/>
    /// </summary>
    /// <remarks>
    /// This object represents a custom array of key-value pairs.
    /// It does not extend the <see cref="PdfArray"/> class which is a simple array of primitives.
    /// Read about it - PDF Reference 1.7; Section 8.6.3 page - 597.
    /// </remarks>
    internal class XfaArrayObject : PdfObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XfaArrayObject"/> class.
        /// </summary>
        public XfaArrayObject()
        {
            // Starts empty so that Store is never null for writers. The order of the entries in
            // the written array follows the dictionary's enumeration order.
            this.Store = new Dictionary<string, XFAStream>();
        }

        /// <summary>
        /// Gets the custom array collection of all <see cref="XFAStream"/> objects.
        /// </summary>
        public Dictionary<string, XFAStream> Store { get; internal set; }

        /// <summary>
        /// Writes this instance to the PDF file with the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="context">The context.</param>
        protected override void WriteOverride(PdfWriter writer, IPdfExportContext context)
        {
            writer.Write(PdfNames.PdfArrayStart);

            int count = 0;
            int lastIndex = this.Store.Count - 1;
            foreach (KeyValuePair<string, XFAStream> keyValuePair in this.Store)
            {
                count++;

                // Keys are written as ASCII literal strings. Each one is followed by an indirect
                // reference to its XFA stream, giving the flat key/value layout of the array.
                PdfLiteralString pdfString = new PdfLiteralString(keyValuePair.Key, StringType.ASCII);
                pdfString.Write(writer, context);

                PdfPrimitive.WriteIndirectReference(writer, context, keyValuePair.Value);
                if (count - 1 != lastIndex)
                {
                    writer.WriteSeparator();
                }
            }

            writer.Write(PdfNames.PdfArrayEnd);
        }
    }
}
