/*
 * Reports a parse attempt as unsuccessful, successful or an error, stored in a single byte.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    internal enum ParseResult : byte
    {
        Unsuccessful,
        Successful,
        Error
    }
}
