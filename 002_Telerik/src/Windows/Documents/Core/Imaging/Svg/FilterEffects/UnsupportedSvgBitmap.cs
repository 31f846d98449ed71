/*
 * Gives an SVG bitmap that carries only a size. The constructor stores an image buffer, width and
 * height, and Size is built from the width and height. Each pixel and locking operation here does
 * nothing or returns an empty result.
 */
using System.Windows;
using System.Windows.Media;
using Telerik.Imaging.Svg;

namespace Telerik.Windows.Documents.Core.Imaging.Svg.FilterEffects
{
    /// <summary>
    /// This class does not provide implementation for the <see cref="ISvgBitmap"/>'s methods.
    /// </summary>
    class UnsupportedSvgBitmap : ISvgBitmap, ISvgImage
    {
        private readonly ImageBuffer imageBuffer;

        public UnsupportedSvgBitmap(ImageBuffer imageBuffer, double width, double height)
        {
            this.imageBuffer = imageBuffer;

            this.Width = width;
            this.Height = height;
        }

        public double Width { get; }

        public double Height { get; }

        public Size Size => new Size(this.Width, this.Height);

        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the default Color, whose channels are all zero, whatever the coordinates.
        /// </summary>
        public Color GetPixel(int x, int y)
        {
            return new Color();
        }

        /// <summary>
        /// Returns null, so a caller gets no pixel data to read or write.
        /// </summary>
        public ISvgBitmapData LockBits(Rect rect, ImageLockMode flags, PixelFormat format)
        {
            return null;
        }

        public void MakeTransparent()
        {
        }

        public void SetResolution(float dpiX, float dpiY)
        {
        }

        public void UnlockBits(ISvgBitmapData bitmapdata)
        {
        }
    }
}
