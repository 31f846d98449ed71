/*
 * Marks whether an operator groups from the left (0) or from the right (1).
 */
namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    public enum OperatorAssociativity : int
    {
        Left = 0,
        Right = 1,
    }
}
