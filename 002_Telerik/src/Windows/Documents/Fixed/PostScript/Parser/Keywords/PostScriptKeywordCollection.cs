/*
 * Builds the keyword table used when parsing CMap content. Each begin/end operator pair is
 * registered as an operator keyword, so the parser can recognize where each mapping section starts
 * and stops.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords;
using Telerik.Windows.Documents.Fixed.PostScript.Parser.Operators;

namespace Telerik.Windows.Documents.Fixed.PostScript.Parser.Keywords
{
    internal class PostScriptKeywordCollection : KeywordCollection
    {
        public PostScriptKeywordCollection()
        {
            // Code-to-Unicode mappings, as single entries and as ranges, each with its closing
            // operator.
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.BeginBFChar));
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.EndBFChar));
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.BeginBFRange));
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.EndBFRange));

            // Code-to-CID mappings, as single entries and as ranges.
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.BeginCIDChar));
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.EndCIDChar));
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.BeginCIDRange));
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.EndCIDRange));

            // Fallback mappings for codes that have no regular entry.
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.BeginNotDefChar));
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.EndNotDefChar));
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.BeginNotDefRange));
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.EndNotDefRange));

            // Code space ranges, which fix the valid byte lengths of character codes.
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.BeginCodeSpaceRange));
            this.RegisterKeyword(new OperatorKeyword(PostScriptOperators.EndCodeSpaceRange));
        }
    }
}
