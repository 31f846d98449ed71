using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.Text
{
    /// <summary>
    /// Whole-document counterpart of ITextPageProvider; per its contract, each call returns a new
    /// TextDocument instance.
    /// </summary>
    internal interface ITextDocumentProvider
    {
        /// <summary>
        /// Gets a new instance of the <see cref="TextDocument"/> class that represents a text representation of the <see cref="RadFixedDocument"/>
        /// converted extensive for a text format document.
        /// </summary>
        /// <param name="fixedDocument">The document.</param>
        /// <returns>The <see cref="TextDocument"/> instance that represents a text representation of the current document extensive for a text format document.</returns>
        TextDocument GetTextDocument(RadFixedDocument fixedDocument);
    }
}
