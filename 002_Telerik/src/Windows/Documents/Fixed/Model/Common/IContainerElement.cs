using Telerik.Windows.Documents.Fixed.Model.Collections;

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    /// <summary>
    /// Represents an element which holds content.
    /// </summary>
    public interface IContainerElement : IFixedDocumentElement
    {
        /// <summary>
        /// Gets the content which this element holds.
        /// </summary>
        ContentElementCollection Content { get; }
    }
}
