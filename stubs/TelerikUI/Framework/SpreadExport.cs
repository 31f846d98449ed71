// Stands in for the spread export contracts of Telerik UI for WinForms (Telerik.WinControls.Export) that do not
// touch the spreadsheet model: export formats, value kinds, row writer and cell style contracts, image bytes.
using System.Drawing;
using System.IO;

namespace Telerik.WinControls.Export
{
    public enum SpreadExportFormat { Xlsx, Pdf, Csv, Txt, Xls }

    public enum DataType { String, Number, DateTime, Boolean, Other }

    public interface IGridViewSpreadExportRowInfoBase
    {
        int IndentCells { get; set; }
        bool ExportAsHidden { get; set; }
        int HierarchyLevel { get; set; }
    }

    /// <summary>A row the exporter writes into a worksheet at a row index.</summary>
    public interface IGridViewSpreadExportRowInfo
    {
        void AddToWorksheet(object sheet, int rowIndex);
    }

    /// <summary>The style the exporter gives a cell.</summary>
    public interface ISpreadExportCellStyleInfo { }
}

namespace Telerik.WinControls
{
    public static partial class ImageHelper
    {
        /// <summary>The picture stored in the bytes, or null when they hold none.</summary>
        public static Image GetImageFromBytes(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) { return null; }
            try { return Image.FromStream(new MemoryStream(bytes)); }
            catch (System.ArgumentException) { return null; }
        }
    }
}
