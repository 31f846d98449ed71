namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    /// <summary>
    /// Represents a base interface for all fixed document elements.
    /// Each of them has a Parent element. If an element is at the most top level of the hierarchy then its parent is null.
    /// </summary>
    public interface IFixedDocumentElement
    {
        /// <summary>
        /// Gets the parent of this element.
        /// </summary>
        IFixedDocumentElement Parent { get; }
    }
}
