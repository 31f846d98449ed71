/*
 * Pixel layout of decoded image data, one for each IPixelContainersCreator method.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal enum ImageDecodedDataType
    {
        Monochrome,

        Bgra,

        Gray,

        Indexed
    }
}
