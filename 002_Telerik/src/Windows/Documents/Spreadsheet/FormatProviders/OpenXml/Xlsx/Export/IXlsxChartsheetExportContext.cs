/*
 * Supplies a chartsheet exporter with its parent workbook export context and its sheet number, on
 * top of the inherited OpenXml export and cancellation-token contracts.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export
{
    internal interface IXlsxChartsheetExportContext : 
        Telerik.Windows.Documents.FormatProviders.OpenXml.Export.IOpenXmlExportContext,
        Telerik.Documents.ISupportCancellationToken
    {
        IXlsxWorkbookExportContext WorkbookContext { get; }

        int SheetNo { get; }

    }
}
