/*
 * Wraps raw JPEG bytes with their pixel dimensions and tags them as Jpeg; it is empty when the
 * byte array is null.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal class JpegImageDataSource : ImageDataSource<byte[]>
    {
        public JpegImageDataSource(int width, int height, byte[] data)
            : base(width, height, data)
        {
        }

        public override ImageDataType ImageDataType
        {
            get
            {
                return ImageDataType.Jpeg;
            }
        }
    }
}
