using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.Export
{
    /// <summary>
    /// Exposes properties for rendering spread export.
    /// </summary>
    public interface ISpreadExportRenderer
    {
        /// <summary>
        /// Registers format provider of the specified export format.
        /// </summary>
        /// <param name="exportFormat">Specifies the format of the file.</param>
        void RegisterFormatProvider(SpreadExportFormat exportFormat);

        /// <summary>
        /// Gets format provider of the specified export format.
        /// </summary>
        /// <param name="exportFormat">Specifies the format of the file.</param>
        void GetFormatProvider(SpreadExportFormat exportFormat);

        /// <summary>
        /// Imports workbook from the current stream.
        /// </summary>
        /// <param name="stream">Stream of export document.</param>
        void ImportWorkbook(System.IO.Stream stream);

        ///<summary>
        ///Exports spreadsheet.
        ///</summary>
        /// <param name="stream">Stream of the file.</param>
        void Export(System.IO.Stream stream);

        /// <summary>
        /// Gets extension of the specified spread format.
        /// </summary>
        /// <param name="exportFormat">Specifies the format of the file.</param>
        object GetFileExtension(SpreadExportFormat exportFormat);

        /// <summary>
        /// Creates workbook.
        /// </summary>
        void CreateWorkbook();

        /// <summary>
        /// Gets worksheet.
        /// </summary>
        object GetWorksheet();

        /// <summary>
        /// Replaces sheet specified by name with a new one or creates it, if it isn't defined.
        /// </summary>
        /// <param name="sheetName">Name of the sheet.</param>
        bool ReplaceWorksheet(string sheetName);

        /// <summary>
        /// Add worksheet to workbook.
        /// </summary>
        /// <param name="sheetName">Sheet name.</param>
        void AddWorksheet(string sheetName);

        /// <summary>
        /// Sets the height of a row on a worksheet.
        /// </summary>
        /// <param name="rowIndex">Index of row.</param>
        /// <param name="rowHeight">Row height.</param>
        /// <param name="isCustom">Boolean value indicating whether the given value is custom or it is default.</param>
        void SetWorksheetRowHeight(int rowIndex, int rowHeight, bool isCustom);

        /// <summary>
        /// Gets the height of the row on current worksheet.
        /// </summary>
        /// <param name="rowIndex">Index of row.</param>
        double GetWorksheetRowHeight(int rowIndex);

        /// <summary>
        /// Gets the width of the column on current worksheet.
        /// </summary>
        /// <param name="columnIndex">Index of column.</param>
        int GetWorksheetColumnWidth(int columnIndex);

        /// <summary>
        /// Sets the width of the column on current worksheet.
        /// </summary>
        /// <param name="columnIndex">Index of column.</param>
        /// <param name="value">The value of column width.</param>
        /// <param name="isCustom">Boolean value indicating whether the given value is custom or it is default.</param>
        void SetWorksheetColumnWidth(int columnIndex, double value, bool isCustom);

        /// <summary>
        /// Gets the current cell selection of worksheet.
        /// </summary>
        object GetCellSelection();

        /// <summary>
        /// Creates CellSelection with current populated values - FromRowIndex, FromColumnIndex, ToRowIndex and ToColumnIndex.
        /// </summary>
        /// <param name="rowIndex">Index of row.</param>
        /// <param name="columnIndex">Index of column.</param>
        void CreateCellSelection(int rowIndex, int columnIndex);

        /// <summary>
        ///Creates a CellSelection with specified start row, start column, end row and end column indexes.
        /// </summary>
        /// <param name="fromRowIndex">The start row index for the selection.</param>
        /// <param name="fromColumnIndex">The start column index for the selection.</param>
        /// <param name="toRowIndex">The end row index for the selection.</param>
        /// <param name="toColumnIndex">The end column index for the selection.</param>
        void CreateCellSelection(int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex);

        /// <summary>
        /// Merges the cells in the current cell selection. 
        /// </summary>
        void MergeCellSelection();

        /// <summary>
        /// Sets the value of the cell or range of cells represented by the current cell selection. This value can be set by a int, double, bool and DateTime type.
        /// </summary>
        /// <param name="dataType">Specifies the data type of value.</param>
        /// <param name="value">Text of cell.</param>
        void SetCellSelectionValue(DataType dataType, object value);

        /// <summary>
        ///Sets the value of the cell or range of cells represented by the current cell selection. This value can be set by a string type. 
        /// </summary>
        /// <param name="text">Text of cell.</param>
        void SetCellSelectionValue(string text);

        /// <summary>
        /// Gets the value of the cell or range of cells represented by the current cell selection. This value can be get by a string only.
        /// </summary>
        object GetCellSelectionValue();

        /// <summary>
        ///Creates FloatingImage to worksheet.
        /// </summary>
        /// <param name="rowIndex">The index of row.</param>
        /// <param name="columnIndex">The index of column.</param>
        /// <param name="offsetX">The offset of row.</param>
        /// <param name="offsetY">The offset of column.</param>
        /// <param name="bytes">The array of bytes.</param>
        /// <param name="extension">The extention of specified format.</param>
        /// <param name="width">The width of image.</param>
        /// <param name="height">The height of image.</param>
        /// <param name="rotationAngle">The rotation angle of image.</param>
        void CreateFloatingImage(int rowIndex, int columnIndex, int offsetX, int offsetY, byte[] bytes, string extension, int width, int height, int rotationAngle);

        /// <summary>
        /// Sets the format of the cell or range of cells represented by the current cell selection.
        /// </summary>
        /// <param name="formatString">FormatString</param>
        void SetCellSelectionFormat(string formatString);

        /// <summary>
        /// Clears the value of the cell or range of cells represented by the current cell selection.
        /// </summary>
        void ClearCellSelectionValue();

        /// <summary>
        /// Returns whether a cells range is merged or not.
        /// </summary>
        /// <param name="rowIndex">The index of row.</param>
        /// <param name="columnIndex">The index of column.</param>
        bool GetIsMerged(int rowIndex, int columnIndex);

        /// <summary>
        /// Gets the predefined cell style of the cell or the range of cells represented by the current cell selection.
        ///</summary>
        ISpreadExportCellStyleInfo GetCellStyleInfo();

        /// <summary>
        /// Creates CellStyleInfo based on the cell selection.
        /// </summary>
        void CreateCellStyleInfo();

        /// <summary>
        /// Creates CellStyleInfo using specific values.
        /// </summary>
        void CreateCellStyleInfo(Color backColor, Color foreColor, FontFamily fontFamily, double size,
                                 bool isBold, bool isItalic, bool underline, ContentAlignment textAlignment,
                                 bool textWrap, BorderBoxStyle borderBoxStyle, Color borderColor,
                                 Color borderTopColor, Color borderBottomColor, Color borderRightColor, 
                                 Color borderLeftColor,
                                 System.Windows.Forms.Orientation textOrientation = System.Windows.Forms.Orientation.Horizontal);

        /// <summary>
        /// Gets the spread row info created with specified data.
        /// </summary>
        /// <param name="currentIndent"></param>
        /// <param name="cells"></param>
        /// <param name="exportAsHidden"></param>
        IGridViewSpreadExportRowInfo CreateGridViewExportDataRowInfo(int currentIndent, List<IGridViewSpreadExportCellInfo> cells, bool exportAsHidden);

        /// <summary>
        /// Gets the spread row info created with specified data.
        /// </summary>
        /// <param name="currentIndent"></param>
        /// <param name="cells"></param>
        /// <param name="exportAsHidden"></param>
        /// <param name="hierarchyLevel">The level in which the export data row is in hierarchy.</param>
        IGridViewSpreadExportRowInfo CreateGridViewExportDataRowInfo(int currentIndent, List<IGridViewSpreadExportCellInfo> cells, bool exportAsHidden, int hierarchyLevel);

        /// <summary>
        /// Gets the spread row info created with specified data used when we have grouping applied to the source grid.
        /// </summary>
        /// <param name="currentIndent"></param>
        /// <param name="content"></param>
        /// <param name="colSpan"></param>
        /// <param name="exportAsHidden"></param>
        IGridViewSpreadExportRowInfo CreateGridViewExportGroupRowInfo(int currentIndent, string content,
            int colSpan, bool exportAsHidden);

        /// <summary>
        /// Gets the spread row info created with specified data used when we have grouping applied to the source grid.
        /// </summary>
        /// <param name="currentIndent"></param>
        /// <param name="content"></param>
        /// <param name="colSpan"></param>
        /// <param name="exportAsHidden"></param>
        /// <param name="hierarchyLevel">The level in which the export data row is in hierarchy.</param>
        IGridViewSpreadExportRowInfo CreateGridViewExportGroupRowInfo(int currentIndent, string content,
            int colSpan, bool exportAsHidden, int hierarchyLevel);

        /// <summary>
        /// Creates Frozen panes on worksheet.
        /// </summary>
        /// <param name="rowsCount">The count of frozen rows.</param>
        /// <param name="columnsCount">The count of frozen columns.</param>
        void CreateFreezePanes(int rowsCount, int columnsCount);

        /// <summary>
        /// Group rows with nested level.
        /// </summary>
        /// <param name="startRow">Start row group.</param>
        /// <param name="endRow">End row group.</param>
        /// <param name="level">Nested level.</param>
        void GroupRows(int startRow, int endRow, int level);

        /// <summary>
        /// Adds hyperlink for an url or mail.
        /// </summary>
        /// <param name="link">Url or mail.</param>
        void AddHyperlink(string link);

        /// <summary>
        /// Call workbook created event to the controller.
        /// </summary>
        void CallWorkbookCreated();
    }
}
