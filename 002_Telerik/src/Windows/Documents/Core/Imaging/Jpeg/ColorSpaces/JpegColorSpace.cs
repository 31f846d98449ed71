/*
 * JPEG color spaces with explicit values; Unknown is 0 and so the default, while Undefined is 100.
 */
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.ColorSpaces
{
    internal enum JpegColorSpace
    {
        Undefined = 100,
        Unknown = 0,
        YCbCr = 1,
        YCCK = 2,
        Grayscale = 10,
        Rgb = 20,
        Cmyk = 30,
        ICCBased1Component = 40,
        ICCBased3Component = 41,
        ICCBased4Component = 42
    }
}
