/*
 * Wraps pixel data that has already been decoded, together with its width and height, as an image
 * data source whose type is reported as Decoded.
 */
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal class DecodedImageDataSource : ImageDataSource<PixelContainer>
    {
        public DecodedImageDataSource(int width, int height, PixelContainer data) : base(width, height, data) 
        { 
        }

        public override ImageDataType ImageDataType
        {
            get
            {
                return ImageDataType.Decoded;
            }
        }
    }
}
