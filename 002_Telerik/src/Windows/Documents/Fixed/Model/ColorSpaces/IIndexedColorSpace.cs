/*
 * A palette color space where HiVal is the highest valid index and GetColor maps an index to its
 * color.
 */
using Telerik.Windows.Documents.Core.Imaging;

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    interface IIndexedColorSpace : IColorSpace
    {
        int HiVal { get; }

        Color GetColor(int index);

        Color[] GetAllColors();
    }
}
