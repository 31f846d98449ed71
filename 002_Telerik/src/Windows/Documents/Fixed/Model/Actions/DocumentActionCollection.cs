namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Represents a collection of actions that are associated with page events on a document object.
    /// </summary>
    public class DocumentActionCollection
    {
        /// <summary>
        /// Unlike the page and widget collections, each event here holds a single script that
        /// starts null. Null means the document has no action for that event.
        /// </summary>
        internal DocumentActionCollection()
        {
        }

        /// <summary>
        /// Gets or sets event's action that will occur when the document will close.
        /// </summary>
        public JavaScriptAction DocumentWillClose { get; set; }

        /// <summary>
        /// Gets or sets event's action that will occur when the document will be saved.
        /// </summary>
        public JavaScriptAction DocumentWillSave { get; set; }

        /// <summary>
        /// Gets or sets event's action that will occur when the document was saved.
        /// </summary>
        public JavaScriptAction DocumentDidSave { get; set; }

        /// <summary>
        /// Gets or sets event's action that will occur when the document will be printed.
        /// </summary>
        public JavaScriptAction DocumentWillPrint { get; set; }

        /// <summary>
        /// Gets or sets event's action that will occur when the document was printed.
        /// </summary>
        public JavaScriptAction DocumentDidPrint { get; set; }
    }
}
