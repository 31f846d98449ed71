/*
 * Two encoding kinds with the explicit values 0 and 1; IEncoding reports which one applies.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal enum EncodingType
    {
        Embedded = 0,

        Predefined = 1
    }
}
