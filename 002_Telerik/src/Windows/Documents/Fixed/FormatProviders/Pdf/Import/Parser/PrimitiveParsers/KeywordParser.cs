/*
 * Collects the characters of a bare word. On Complete, if the word is registered, it runs that
 * keyword's Complete against the reader; unknown words are dropped.
 */
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PrimitiveParsers
{
    internal class KeywordParser
    {
        private readonly PostScriptReader parser;
        private readonly StringBuilder token;
        private readonly KeywordCollection keywords;

        public KeywordParser(PostScriptReader parser, KeywordCollection keywords)
        {
            Guard.ThrowExceptionIfNull(parser, "parser");

            this.parser = parser;
            this.token = new StringBuilder();
            this.keywords = keywords;
        }

        public void Append(PostScriptReaderArgs args)
        {
            Guard.ThrowExceptionIfNull(args, "args");

            // If the word so far is exactly "endobj", it is completed before this byte is added.
            // An endobj run into following characters is still handled, and those characters start
            // a new word.
            this.HandleInvalidIndirectObjectEnd(args);
            
            this.token.Append((char)args.Byte);
        }

        public void Complete(PostScriptReaderArgs args)
        {
            Guard.ThrowExceptionIfNull(args, "args");
            
            Keyword keyword;
            if (this.keywords.TryGetKeyword(this.token.ToString(), out keyword))
            {
                keyword.Complete(this.parser, args.Context);
            }

            // Cleared whether or not a keyword matched.
            this.token.Clear();
        }

        private void HandleInvalidIndirectObjectEnd(PostScriptReaderArgs args)
        {
            string word = this.token.ToString();

            Keyword keyword;

            if (word == "endobj" && this.keywords.TryGetKeyword(word, out keyword))
            {
                keyword.Complete(this.parser, args.Context);
                this.token.Clear();
            }
        }
    }
}
