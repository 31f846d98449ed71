/*
 * Carries the signature field to sign, the page being signed and that page's index, all fixed at
 * construction. It also carries a merged widget dictionary and its indirect reference, which can
 * only be assigned from inside the assembly after construction. Whether a merged widget has been
 * assigned decides whether the signing counts as additional signing of an existing document.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.NameDictionary;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Tokens;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.Windows.Documents.Fixed.Model.Resources.Images;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate
{
    internal class AdditionalSignatureContext
    {
        public readonly SignatureField SignatureField;
        public readonly RadFixedPage PageToSign;
        public readonly int PageIndexToSign;

        public AdditionalSignatureContext(SignatureField signatureField, RadFixedPage pageToSign, int pageIndex)
        {
            this.SignatureField = signatureField;
            this.PageToSign = pageToSign;
            this.PageIndexToSign = pageIndex;
        }

        public PdfDictionary MergedWidgetToExport { get; internal set; }

        public IndirectReference MergedWidgetReference { get; internal set; }

        public bool IsAdditionalDocumentSigning
        {
            get
            {
                // Stays false until MergedWidgetToExport is set to a non-null dictionary;
                // assigning only MergedWidgetReference leaves it false.
                return this.MergedWidgetToExport != null;
            }
        }
    }
}
