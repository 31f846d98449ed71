/*
 * Names two reference points, Begin and End, for the PDF import code.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal enum Origin
    {
        Begin,
        End,
    }
}
