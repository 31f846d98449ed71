/*
 * Applies a mask to an image: it reports the masked size, masks a pixel container, and tests color
 * components against a color key.
 */
using Telerik.Windows.Documents.Primitives;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal interface IMask
    {
        bool IsColorKeyMask { get; }

        SizeI GetMaskedImageSize(IImageDescriptor image);
        
        PixelContainer MaskImage(IImageDescriptor image, PixelContainer pixels);

        bool ShouldMaskColorComponents(int[] components);
    }
}
