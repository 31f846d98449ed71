/*
 * Color channels across RGB and CMYK: red, green, blue, cyan, magenta, yellow, black.
 */
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Tables
{
    internal enum ColorComponent
    {
        Red,
        Green,
        Blue,
        Cyan,
        Magenta,
        Yellow,
        Black
    }
}
