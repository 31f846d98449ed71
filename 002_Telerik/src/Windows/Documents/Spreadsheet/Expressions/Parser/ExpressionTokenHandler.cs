/*
 * Signature for token handlers: each returns a ParseResult and outputs a modified token.
 */
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Parser
{
    internal delegate ParseResult ExpressionTokenHandler(ExpressionToken token, out ExpressionToken modifiedToken);
}
