/*
 * An object that exposes the PDF resources it holds.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure
{
    interface IResourceHolder
    {
        PdfResource Resources { get; }
    }
}
