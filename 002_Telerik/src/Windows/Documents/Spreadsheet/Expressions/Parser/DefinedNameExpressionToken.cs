/*
 * Parser token for a defined name, storing the variable name together with a worksheet name.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Parser
{
    internal class DefinedNameExpressionToken : WorksheetDependentExpressionToken
    {
        public DefinedNameExpressionToken(string worksheetName, string variableName)
            : base(ExpressionTokenType.DefinedName, worksheetName, variableName)
        { 
        }
    }
}
