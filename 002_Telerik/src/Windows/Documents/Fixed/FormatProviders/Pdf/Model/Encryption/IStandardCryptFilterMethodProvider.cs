/*
 * Supplies the name of a standard crypt filter method as a string.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption
{
    interface IStandardCryptFilterMethodProvider
    {
        string GetStandardCryptFilterMethod();
    }
}
