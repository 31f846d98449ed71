/*
 * Converts an array of component values into a single color.
 */
using Telerik.Windows.Documents.Core.Imaging;

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    interface IMulticomponentColorSpace : IColorSpace
    {
        Color GetColor(double[] components);
    }
}
