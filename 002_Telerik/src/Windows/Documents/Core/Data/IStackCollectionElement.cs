namespace Telerik.Windows.Documents.Core.Data
{
    /// <summary>
    /// Defines the elements of <see cref="StackCollection{T}"/>.
    /// </summary>
    public interface IStackCollectionElement
    {
        /// <summary>
        /// Gets the element name.
        /// </summary>
        string Name { get; }
    }
}
