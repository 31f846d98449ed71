/*
 * Wraps an image in a private Block that does the actual layout work. The constructor inserts the
 * image at the shape size taken from the anchor properties and then computes the page position.
 * Measuring, drawing, splitting and the pending-content check are all forwarded to that block, and
 * Measure also stores its result as DesiredSize.
 */
using System;
using System.Threading;
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.Resources;
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    internal class FloatingImage : FloatingShapeBase
    {
        private readonly ImageSource imageSource;
        private readonly Block drawingCanvas;

        public FloatingImage(ImageSource imageSource, ShapeAnchorProperties properties)
             : base(properties)
        {
            this.imageSource = imageSource;

            // The image is inserted at properties.ShapeSize, which is the same size the base class
            // copied for Width and Height, so the drawn image and the reported shape size match.
            this.drawingCanvas = new Block();
            Size size = properties.ShapeSize;
            this.drawingCanvas.InsertImage(imageSource, size);
            // The position is computed last because the base constructor only stores the
            // properties and never positions the shape itself.
            this.RecalculatePosition();
        }

        public ImageSource ImageSource
        {
            get
            {
                return this.imageSource;
            }
        }

        public override bool HasPendingContent
        {
            get
            {
                return this.drawingCanvas.HasPendingContent;
            }
        }

        [Obsolete("The method is obsolete. Please use Measure(Size availableSize, CancellationToken cancellationToken) instead.")]
        public override Size Measure(Size availableSize)
        {
            return this.Measure(availableSize, CancellationToken.None);
        }

        public override Size Measure(Size availableSize, CancellationToken cancellationToken)
        {
            // DesiredSize keeps the default empty Size until Measure runs, so reading it before
            // measuring gives zero width and height.
            this.DesiredSize = this.drawingCanvas.Measure(availableSize, cancellationToken);
            return this.DesiredSize;
        }

        public override void Draw(FixedContentEditor editor, Rect boundingRect)
        {
            this.drawingCanvas.Draw(editor, boundingRect);
        }

        public override IBlockElement Split()
        {
            // The result is whatever the inner block returns, not a new FloatingImage.
            return this.drawingCanvas.Split();
        }
    }
}
