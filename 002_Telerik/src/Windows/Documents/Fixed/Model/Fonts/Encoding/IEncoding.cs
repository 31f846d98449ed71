/*
 * Root encoding contract, reporting whether an encoding is embedded or predefined.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal interface IEncoding
    {
        EncodingType EncodingType { get; }
    }
}
