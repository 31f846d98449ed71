/*
 * Lists eight data validation rule kinds, from Custom and Date through Whole.
 */
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Contexts
{
    internal enum DataValidationRuleType
    {
        Custom,
        Date,
        Decimal,
        List,
        None,
        TextLength,
        Time,
        Whole,
    }
}
