/*
 * Exposes the boxed underlying value of a simple PDF primitive.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    interface IPdfSimpleType
    { 
        object Value { get; }
    }
}
