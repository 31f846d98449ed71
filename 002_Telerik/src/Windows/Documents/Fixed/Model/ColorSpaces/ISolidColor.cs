/*
 * A solid color that can be converted to an RGB color.
 */
using Telerik.Windows.Documents.Core.Imaging;

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    interface ISolidColor
    {
        Color ToRgbColor();
    }
}
