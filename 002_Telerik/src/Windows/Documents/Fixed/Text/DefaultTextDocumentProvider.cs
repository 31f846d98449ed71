/*
 * Supplies the default way to turn a RadFixedDocument into a TextDocument. A single shared
 * provider builds, on each call, a TextPageProvider that pairs a new AllAtOncePagesCacheManager
 * with a new TextRecognizer. The TextDocument is given that page provider, and each CreateTextPage
 * call recognizes its page inside a cache-manager usage scope.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model;
using DrawingGeometry = Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Text
{
    internal class DefaultTextDocumentProvider : ITextDocumentProvider
    {
        private static readonly DefaultTextDocumentProvider instance;

        /// <summary>
        /// Creates the one instance before first use; the private constructor keeps other code from
        /// making more.
        /// </summary>
        static DefaultTextDocumentProvider()
        {
            instance = new DefaultTextDocumentProvider();
        }

        private DefaultTextDocumentProvider()
        {
        }

        public static DefaultTextDocumentProvider Instance
        {
            get
            {
                return instance;
            }
        }

        public TextDocument GetTextDocument(RadFixedDocument fixedDocument)
        {
            // A new cache manager and recognizer are made for every document, so no page cache is
            // shared between documents.
            ITextPageProvider textPageProvider = new TextPageProvider(new AllAtOncePagesCacheManager(), new TextRecognizer());
            return new TextDocument(fixedDocument, textPageProvider);
        }
    }

    internal class TextPageProvider : ITextPageProvider
    {
        private readonly IPagesCacheManager pagesCacheManager;
        private readonly TextRecognizer textRecognizer;

        public TextPageProvider(IPagesCacheManager pagesCacheManager, TextRecognizer textRecognizer)
        {
            this.pagesCacheManager = pagesCacheManager;
            this.textRecognizer = textRecognizer;
        }

        public TextPage CreateTextPage(RadFixedPage fixedPage, TextDocument parent)
        {
            TextPage page = null;

            // The scope from BeginUsingPage is disposed after recognition even if CreateTextPage
            // throws.
            using (this.pagesCacheManager.BeginUsingPage(fixedPage))
            {
                page = this.textRecognizer.CreateTextPage(fixedPage, parent);
            }

            return page;
        }
    }
}
