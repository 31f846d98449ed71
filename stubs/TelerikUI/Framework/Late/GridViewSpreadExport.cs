// Stands in for Telerik's GridViewSpreadExport: writes a RadGridView's header and rows into a workbook
// through the spreadsheet renderer of the WinControls fragments (002_Telerik/src/WinControls/Export,
// over the Document Processing spreadsheet model) and saves it as .xlsx. Compiled with the fragments library,
// beside the renderer.
using System;
using System.IO;
using System.Linq;
using Telerik.WinControls.Export;

namespace Telerik.WinControls.UI.Export
{
    public partial class GridViewSpreadExport
    {
        private readonly RadGridView grid;
        public GridViewSpreadExport(RadGridView grid) { this.grid = grid; SheetName = "Sheet1"; }
        public HiddenOption HiddenColumnOption { get; set; }
        public HiddenOption HiddenRowOption { get; set; }
        public string SheetName { get; set; }

        /// <summary>Header cells in the first row, one row per grid row below; the file gets the format's extension when it lacks it.</summary>
        public void RunExport(string fileName, SpreadExportRenderer exportRenderer)
        {
            var r = exportRenderer;
            r.RegisterFormatProvider(SpreadExportFormat.Xlsx);
            string extension = Convert.ToString(r.GetFileExtension(SpreadExportFormat.Xlsx));
            if (!fileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase)) fileName += extension;
            r.CreateWorkbook();
            r.AddWorksheet(SheetName);
            var columns = grid.Columns.Where(c => c.IsVisible || HiddenColumnOption != HiddenOption.DoNotExport).ToList();
            var rows = grid.Rows.Where(x => x.IsVisible || HiddenRowOption != HiddenOption.DoNotExport).ToList();
            for (int c = 0; c < columns.Count; c++)
            {
                r.CreateCellSelection(0, c);
                r.SetCellSelectionValue(columns[c].HeaderText);
            }
            for (int i = 0; i < rows.Count; i++)
            {
                for (int c = 0; c < columns.Count; c++)
                {
                    object value = rows[i].Cells[columns[c].Index].Value;
                    r.CreateCellSelection(i + 1, c);
                    r.SetCellSelectionValue(value is bool ? DataType.Boolean : value is DateTime ? DataType.DateTime : value is IConvertible && !(value is string) && !(value is char) && !(value is DBNull) ? DataType.Number : DataType.String, value);
                }
            }
            r.CallWorkbookCreated();
            using (FileStream stream = File.Create(fileName))
            {
                r.Export(stream);
            }
        }
    }
}
