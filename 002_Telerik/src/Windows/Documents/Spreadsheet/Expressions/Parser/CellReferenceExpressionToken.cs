/*
 * Parser token for an A1-style cell reference, storing the cell name together with a worksheet
 * name.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Parser
{
    internal class CellReferenceExpressionToken : WorksheetDependentExpressionToken
    {
        public CellReferenceExpressionToken(string worksheetName, string cellName) 
            : base(ExpressionTokenType.A1CellReference, worksheetName, cellName)
        { 
        }
    }
}
