/*
 * Collects PDF primitives through a single Add method.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    interface IPdfCollection
    {
        void Add(IPdfPrimitive primitive);
    }
}
