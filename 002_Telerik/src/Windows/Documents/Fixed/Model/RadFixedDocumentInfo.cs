namespace Telerik.Windows.Documents.Fixed.Model
{
    /// <summary>
    /// Represents the information attached to a <see cref="RadFixedDocument"/>.
    /// </summary>
    public class RadFixedDocumentInfo
    {
        /// <summary>
        /// Created only inside the library. Author, Title and Description start null and are not
        /// checked here.
        /// </summary>
        internal RadFixedDocumentInfo()
        {
        }

        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }      
    }
}
