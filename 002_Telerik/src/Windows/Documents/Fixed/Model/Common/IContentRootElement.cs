using Telerik.Windows.Documents.Fixed.Model.Collections;
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    /// <summary>
    /// Represents a content root element. 
    /// Content root element is an element which holds content and is not contained in another element.
    /// </summary>
    public interface IContentRootElement : IContainerElement, IFixedDocumentElement
    {
        /// <summary>
        /// Gets the size.
        /// </summary>
        /// <value>
        /// The size.
        /// </value>
        Size Size { get; }

        /// <summary>
        /// Gets a value indicating whether this instance supports annotations.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance supports annotations; otherwise, <c>false</c>.
        /// </value>
        bool SupportsAnnotations { get; }

        /// <summary>
        /// Gets the element annotations.
        /// </summary>
        /// <value>
        /// The element annotations.
        /// </value>
        AnnotationCollection Annotations { get; }
    }
}
