/*
 * Three option enums for export, covering hidden items, summary rows and which pages are exported.
 */
namespace Telerik.WinControls.UI.Export
{
    public enum HiddenOption
    {
        ExportAlways,
        DoNotExport,
        ExportAsHidden
    }

    public enum SummariesOption
    {
        ExportAll,
        ExportOnlyTop,
        ExportOnlyBottom,
        DoNotExport
    }

    public enum PagingExportOption
    {
        CurrentPageOnly,
        AllPages
    }
}
