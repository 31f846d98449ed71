/*
 * Tells whether image data is already decoded or kept as JPEG.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal enum ImageDataType
    {
        Decoded,

        Jpeg
    }
}
