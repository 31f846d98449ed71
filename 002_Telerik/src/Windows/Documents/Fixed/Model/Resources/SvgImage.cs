/*
 * Wraps a stream in an ImageSource so the SVG renderer can query the image's size; Width, Height
 * and Size all read from the one ImageSource built at construction.
 */
using System.Windows;
using Telerik.Imaging.Svg;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    class SvgImage : ISvgImage
    {
        readonly ImageSource imageSource;
        /// <summary>
        /// The stream goes straight to ImageSource and is not kept here; since Dispose does
        /// nothing, closing the stream is left to the caller.
        /// </summary>
        public SvgImage(System.IO.Stream stream)
        {
            this.imageSource = new ImageSource(stream);
        }

        public double Width
        {
            get
            {
                return this.ImageSource.Width;
            }
        }

        public double Height
        {
            get
            {
                return this.ImageSource.Height;
            }
        }

        public Size Size
        {
            get
            {
                return new Size(this.Width, this.Height);
            }
        }

        public ImageSource ImageSource
        {
            get
            {
                return imageSource;
            }
        }

        public void Dispose()
        {
        }
    }
}
