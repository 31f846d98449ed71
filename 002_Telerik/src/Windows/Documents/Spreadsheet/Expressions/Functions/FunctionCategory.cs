/*
 * Groups spreadsheet functions into nine categories, from financial and date-time through
 * engineering.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Functions
{
    public enum FunctionCategory
    {
        Financial,
        DateTime,
        MathTrig,
        Statistical,
        LookupReference,
        Text,
        Logical,
        Information,
        Engineering,
    }
}
