/*
 * Holds a document's plain text, exposed through both text-document interfaces.
 */
namespace Telerik.Windows.Documents.TextRepresentation
{
    internal class SimpleTextDocument : ISimpleTextDocumentInternal, ISimpleTextDocument
    {
        public string Text { get; }

        public SimpleTextDocument(string text)
        {
            this.Text = text;
        }
    }
}
