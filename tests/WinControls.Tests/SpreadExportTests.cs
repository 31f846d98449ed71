using System;
using System.Collections.Generic;
using System.IO;
using Telerik.WinControls.Export;
using Telerik.WinControls.UI.Export;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Xunit;

namespace WinControls.Tests
{
    public class SpreadExportTests
    {
        private class Cell : IGridViewSpreadExportCellInfo
        {
            public object Value { get; set; }
            public string ExportFormat { get; set; }
            public DisplayFormatType ExportFormatType { get; set; }
        }

        [Fact]
        public void RendererWritesRowsIntoAWorkbookAndExportsXlsxThatReadsBack()
        {
            SpreadExportRenderer renderer = new SpreadExportRenderer();
            ISpreadExportRenderer rows = renderer;
            renderer.RegisterFormatProvider(SpreadExportFormat.Xlsx);
            renderer.GetFormatProvider(SpreadExportFormat.Xlsx);
            renderer.CreateWorkbook();
            renderer.AddWorksheet("Data");

            rows.CreateGridViewExportGroupRowInfo(0, "Group A", 2, false).AddToWorksheet(renderer.GetWorksheet(), 0);
            List<IGridViewSpreadExportCellInfo> cells = new List<IGridViewSpreadExportCellInfo>
            {
                new Cell { Value = "pen", ExportFormatType = DisplayFormatType.Text },
                new Cell { Value = "2.5", ExportFormatType = DisplayFormatType.Fixed },
            };
            rows.CreateGridViewExportDataRowInfo(0, cells, false).AddToWorksheet(renderer.GetWorksheet(), 1);

            renderer.CreateCellSelection(1, 1);
            Assert.Equal(2.5d, Convert.ToDouble(renderer.GetCellSelectionValue()));
            Assert.True(renderer.GetIsMerged(0, 1));

            byte[] xlsx;
            using (MemoryStream stream = new MemoryStream())
            {
                renderer.Export(stream);
                xlsx = stream.ToArray();
            }

            Workbook read = new XlsxFormatProvider().Import(new MemoryStream(xlsx));
            Assert.Equal("Data", read.Worksheets[0].Name);
            Assert.Equal("Group A", read.Worksheets[0].Cells[0, 0].GetValue().Value.RawValue);
            Assert.Equal("pen", read.Worksheets[0].Cells[1, 0].GetValue().Value.RawValue);
            Assert.Equal(".xlsx", renderer.GetFileExtension(SpreadExportFormat.Xlsx));

            // Panes freeze on the sheet being exported, not on the first sheet.
            renderer.AddWorksheet("Totals");
            renderer.CreateFreezePanes(1, 0);
            Worksheet totals = (Worksheet)renderer.GetWorksheet();
            Assert.Equal(1, totals.ViewState.FrozenCellIndex.RowIndex);
            Assert.Null(totals.Workbook.Worksheets[0].ViewState.FrozenCellIndex);
        }
    }
}
