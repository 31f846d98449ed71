/*
 * Tracks an expression's evaluation state: unknown, invalid, computing or valid.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    internal enum ExpressionState
    {
        Unknown,
        Invalid,
        Computing,
        Valid
    }
}
