/*
 * Signs an existing PDF by appending an incremental update to the output stream instead of
 * rewriting the file. SignDocument requires the signature field to have exactly one widget. It
 * imports the original stream into a document model and checks that the page index is within the
 * page count. It then marks that page for the new signature and a changed annotation collection,
 * and writes only those changes.
 */
using System;
using System.IO;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming
{
    public class PdfStreamSigner
    {
        /// <summary>
        /// Stays null when the internal parameterless constructor is used.
        /// </summary>
        readonly Stream outputStream;

        internal PdfStreamSigner()
        { }

        public PdfStreamSigner(Stream outputStream)
        {
            this.outputStream = outputStream;
        }

        /// <summary>
        /// originalStream is read by the import and then handed to the export context, which writes
        /// the update on top of the original bytes. The timeout applies to the import.
        /// </summary>
        public void SignDocument(Stream originalStream, SignatureField signatureField, int pageIndex, TimeSpan? timeout)
        {
            if (signatureField.Widgets.Count == 0)
            {
                throw new InvalidOperationException("The signature field must have at least one associated widget, even if it is empty.");
            }

            if (signatureField.Widgets.Count > 1)
            {
                throw new InvalidOperationException("More than one widget is not allowed for a signature field.");
            }

            PdfFormatProvider provider = new PdfFormatProvider();
            RadFixedDocument currentDocument = provider.Import(originalStream, timeout);

            if (pageIndex >= currentDocument.Pages.Count)
            {
                throw new ArgumentOutOfRangeException("pageIndex", "The document does not contain enough pages.");
            }

            RadFixedPage page = currentDocument.Pages[pageIndex];
            AdditionalSignatureContext signingContext = new AdditionalSignatureContext(signatureField, page, pageIndex);
            PdfIncrementalUpdateExportContext exportContext = new PdfIncrementalUpdateExportContext(currentDocument, currentDocument.ChangesManager, originalStream, signingContext);
            // Marks the page both as receiving a signature and as having a modified annotation
            // collection. The exporter reads both marks when it writes the update.
            exportContext.ChangesManager.MarkSignatureToAdd(pageIndex);
            exportContext.ChangesManager.MarkPageAnnotationCollectionAsModified(pageIndex);

            PdfIncrementalUpdateExporter exporter = new PdfIncrementalUpdateExporter();
            exporter.WriteDocumentChanges(exportContext, this.outputStream);
        }
    }
}
