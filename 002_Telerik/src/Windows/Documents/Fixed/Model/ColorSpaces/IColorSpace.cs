/*
 * A color space that decodes image pixels, with or without the mask, and reports its component
 * count.
 */
using Telerik.Windows.Documents.Core.Imaging;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    interface IColorSpace
    {
        int ComponentCount { get; }

        PixelContainer GetPixels(IImageDescriptor image, bool applyMask);

        /// <summary>
        /// Returns the default decode array for the given bits per component.
        /// </summary>
        double[] GetDefaultDecodeArray(int bitsPerComponent);
    }
}
