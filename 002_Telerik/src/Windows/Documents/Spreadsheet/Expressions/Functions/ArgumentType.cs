/*
 * Lists the value kinds a function argument may be declared to accept.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Functions
{
    public enum ArgumentType
    {
        Any,

        Logical,

        Number,

        Text,

        Reference,

        Array,
    }
}
