/*
 * Says how a function argument is handled: used as is, made an error, ignored or defaulted.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Functions
{
    public enum ArgumentInterpretation
    {
        UseAsIs,

        TreatAsError,

        Ignore,

        ConvertToDefault,
    }
}
