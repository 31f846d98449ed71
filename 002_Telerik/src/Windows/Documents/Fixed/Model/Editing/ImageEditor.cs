/*
 * Appends images to the editor given to the constructor. Every overload checks its argument and
 * ends in DrawImageInternal, and the stream overloads first wrap the stream in an ImageSource.
 * Width and height are set only when given; otherwise the Image keeps its own size values.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    using System.IO;
    using Telerik.Windows.Documents.Fixed.Model.Objects;
    using Telerik.Windows.Documents.Fixed.Model.Resources;
    using Telerik.Windows.Documents.Utilities;

    internal class ImageEditor : FixedContentElementEditorBase
    {
        public ImageEditor(FixedContentEditorBase editor)
            : base(editor)
        {
        }

        public void DrawImage(Stream stream)
        {
            Guard.ThrowExceptionIfNull(stream, nameof(stream));

            // Passing null for both sizes leaves the Image's width and height untouched.
            this.DrawImage(stream, null, null);
        }

        public void DrawImage(Stream stream, double? width, double? height)
        {
            Guard.ThrowExceptionIfNull(stream, nameof(stream));

            ImageSource imageSource = new ImageSource(stream);

            this.DrawImageInternal(imageSource, width, height);
        }

        public void DrawImage(ImageSource source)
        {
            Guard.ThrowExceptionIfNull(source, nameof(source));

            this.DrawImageInternal(source, null, null);
        }

        /// <summary>
        /// Both sizes are non-nullable here, so both are always set on the image.
        /// </summary>
        public void DrawImage(ImageSource source, double width, double height)
        {
            Guard.ThrowExceptionIfNull(source, nameof(source));

            this.DrawImageInternal(source, width, height);
        }

        /// <summary>
        /// A fresh Image is built on every call, so reusing one ImageSource places several images
        /// that share that source.
        /// </summary>
        private void DrawImageInternal(ImageSource source, double? width, double? height)
        {
            Image image = new Image();
            image.ImageSource = source;

            if (width.HasValue)
            {
                image.Width = width.Value;
            }

            if (height.HasValue)
            {
                image.Height = height.Value;
            }

            this.Editor.Append(image);
        }
    }
}
