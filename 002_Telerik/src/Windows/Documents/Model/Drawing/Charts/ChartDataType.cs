/*
 * Tells whether chart data is a formula, a numeric literal or a string literal.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public enum ChartDataType
    {
        Formula,
        NumericLiteral,
        StringLiteral,
    }
}
