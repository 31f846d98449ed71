/*
 * JPEG 2000 color spaces; Undefined comes first and so is the default.
 */
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg2000
{
    internal enum Jpeg2000ColorSpace
    {
        Undefined,
        Unknown,
        Grayscale,
        Rgb,
        Cmyk,
    }
}
