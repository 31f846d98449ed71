/*
 * Describes an image by its width, height, bit depth, decode array, filter names, color space,
 * mask and soft mask, and returns its bytes either still encoded or decoded. SMask is itself an
 * image descriptor, so a soft mask is described the same way.
 */
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Primitives;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal interface IImageDescriptor
    {
        int Width { get; }

        int Height { get; }

        int BitsPerComponent { get; }

        double[] Decode { get; }

        string[] Filters { get; }
        
        IColorSpace ColorSpace { get; }

        IMask Mask { get; }

        IImageDescriptor SMask { get; }

        byte[] GetEncodedData();

        byte[] GetDecodedData();
    }
}
