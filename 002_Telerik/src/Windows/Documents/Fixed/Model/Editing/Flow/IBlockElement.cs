using System.Threading;
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    /// <summary>
    /// Represents a block element - an element that can be one of the BackgroundLayoutElement, DockedLayoutElement, FlowContainerBlock.
    /// </summary>
    public interface IBlockElement
    {
        /// <summary>
        /// Gets a value indicating whether this element has some content left which is not placed yet because of lack of space.
        /// </summary>
        bool HasPendingContent { get; }
        
        /// <summary>
        /// Gets the desired size which is occupied by this element. This should be used after measure has been called.
        /// </summary>
        Size DesiredSize { get; }

        /// <summary>
        /// Measures this element.
        /// </summary>
        /// <param name="availableSize">The available size.</param>
        /// <returns>The size that is used by this element.</returns>
        [System.Obsolete("The method is obsolete. Please use Measure(Size availableSize, CancellationToken cancellationToken) instead.")]
        Size Measure(Size availableSize);

        /// <summary>
        /// Measures this element.
        /// </summary>
        /// <param name="availableSize">The available size.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The size that is used by this element.</returns>
        Size Measure(Size availableSize, CancellationToken cancellationToken);

        /// <summary>
        /// Draws this element using the specified editor at the specified location.
        /// </summary>
        /// <param name="editor">The editor.</param>
        /// <param name="boundingRect">The bounding rectangle.</param>
        void Draw(FixedContentEditor editor, Rect boundingRect);

        /// <summary>
        /// If the element has pending content, splits this element into two parts.
        /// The current element becomes the fitting part and the returned element becomes the pending part.
        /// </summary>
        /// <returns>The pending element.</returns>
        IBlockElement Split();

        /// <summary>
        /// Gets a value indicating whether this element or one of its children has some marked content which is not closed.
        /// </summary>
        bool HasOpenMarkedContent { get; }
    }
}
