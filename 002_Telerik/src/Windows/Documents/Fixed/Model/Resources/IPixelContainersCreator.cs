/*
 * Creates pixel containers in four layouts: BGRA, gray, indexed with a palette of colors, and
 * monochrome with two colors. Each layout is sized by width and height, and the four match the
 * members of ImageDecodedDataType.
 */
using Telerik.Windows.Documents.Core.Imaging;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal interface IPixelContainersCreator
    {
        PixelContainer CreateBgraContainer(int width, int height);

        PixelContainer CreateGrayContainer(int width, int height);

        PixelContainer CreateIndexedContainer(int width, int height, Color[] palette);

        PixelContainer CreateMonochromeContainer(int width, int height, Color firstColor, Color secondColor);
    }
}
