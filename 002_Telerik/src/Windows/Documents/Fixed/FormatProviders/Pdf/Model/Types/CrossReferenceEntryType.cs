/*
 * Cross-reference entry kinds: free, in use, or stored in an object stream.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    enum CrossReferenceEntryType
    {
        Free,

        Used,

        Compressed
    }
}
