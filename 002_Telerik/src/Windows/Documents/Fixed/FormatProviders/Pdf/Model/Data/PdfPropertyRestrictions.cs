/*
 * Lists how a PDF property value may or must be written: direct or indirect.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data
{
    internal enum PdfPropertyRestrictions
    {
        None,

        MustBeIndirectReference,

        MustBeDirectObject,

        ContainsOnlyIndirectReferences,
    }
}
