namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    /// <summary>
    /// Represents a base class for a content element.
    /// </summary>
    public abstract class ContentElementBase : FixedDocumentElementBase
    {
        /// <summary>
        /// Gets or sets the clipping of the content element.
        /// </summary>
        public Clipping Clipping { get; set; }
    }
}
