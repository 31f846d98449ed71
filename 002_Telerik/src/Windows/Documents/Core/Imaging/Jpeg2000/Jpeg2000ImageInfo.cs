/*
 * Plain data holder for an image's width, height, color space and number of components.
 */
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg2000
{
    internal class Jpeg2000ImageInfo
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public Jpeg2000ColorSpace ColorSpace { get; set; }

        public int NumberOfComponents { get; set; }
    }
}
