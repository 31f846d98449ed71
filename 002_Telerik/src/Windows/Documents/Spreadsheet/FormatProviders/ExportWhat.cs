/*
 * Chooses what to export: the active sheet, the whole workbook or the current selection.
 */
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    public enum ExportWhat
    {
        ActiveSheet = 0,

        EntireWorkbook = 1,

        Selection = 2,
    }
}
