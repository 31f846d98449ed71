using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Csv;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Txt;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.Xls;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;
using Telerik.Windows.Documents.Media;
using System.Drawing;
using System.Data;
using Telerik.WinControls.UI.Export;
using Telerik.Windows.Documents.Spreadsheet.History;
using Telerik.Windows.Documents.Spreadsheet.Utilities;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.Export
{
    /// <summary>
    /// Represents the spread export renderer.
    /// </summary>
    public class SpreadExportRenderer : ISpreadExportRenderer
    {
        /// <summary>
        /// Holds the state for one export: the active provider, the workbook, the current sheet,
        /// the current selection and the last built style. Most members act on whichever of these
        /// was set most recently.
        /// </summary>
        private IWorkbookFormatProvider formatProvider;
        private Workbook workbook;
        private Worksheet worksheet;
        private CellSelection cellSelection;
        private ISpreadExportCellStyleInfo cellStyleInfo;

        /// <summary>
        /// Registers format provider of the specified export format.
        /// </summary>
        /// <param name="exportFormat">Specifies the format of the file.</param>
        public virtual void RegisterFormatProvider(SpreadExportFormat exportFormat)
        {
            // Formats not listed here are not registered, and GetFormatProvider then leaves the
            // previous provider in place.
            switch (exportFormat)
            {
                case SpreadExportFormat.Xlsx:
                    WorkbookFormatProvidersManager.RegisterFormatProvider(new XlsxFormatProvider());
                    break;
                case SpreadExportFormat.Pdf:
                    WorkbookFormatProvidersManager.RegisterFormatProvider(new PdfFormatProvider());
                    break;
                case SpreadExportFormat.Csv:
                    WorkbookFormatProvidersManager.RegisterFormatProvider(new CsvFormatProvider());
                    break;
                case SpreadExportFormat.Txt:                
                    WorkbookFormatProvidersManager.RegisterFormatProvider(new TxtFormatProvider());
                    break;
                case SpreadExportFormat.Xls:
                    WorkbookFormatProvidersManager.RegisterFormatProvider(new XlsFormatProvider());
                    break;
            }
        }

        /// <summary>
        /// Gets format provider of the specified export format.
        /// </summary>
        /// <param name="exportFormat">Specifies the format of the file.</param>
        public virtual void GetFormatProvider(SpreadExportFormat exportFormat)
        {
            switch (exportFormat)
            {
                case SpreadExportFormat.Xlsx:
                    // Providers are found by their type name, so the matching
                    // RegisterFormatProvider call must come first.
                    formatProvider = WorkbookFormatProvidersManager.GetProviderByName(nameof(XlsxFormatProvider));
                    break;
                case SpreadExportFormat.Pdf:
                    formatProvider = WorkbookFormatProvidersManager.GetProviderByName(nameof(PdfFormatProvider));
                    break;
                case SpreadExportFormat.Csv:
                    formatProvider = WorkbookFormatProvidersManager.GetProviderByName(nameof(CsvFormatProvider));
                    (formatProvider as CsvFormatProvider).Settings.HasHeaderRow = true;
                    break;
                case SpreadExportFormat.Txt:
                    formatProvider = WorkbookFormatProvidersManager.GetProviderByName(nameof(TxtFormatProvider));
                    break;
                case SpreadExportFormat.Xls:
                    formatProvider = WorkbookFormatProvidersManager.GetProviderByName(nameof(XlsFormatProvider));
                    break;
            }
        }

        /// <summary>
        /// Imports workbook from the current stream.
        /// </summary>
        /// <param name="stream">Stream of export document.</param>
        public virtual void ImportWorkbook(Stream stream)
        {
            this.workbook = formatProvider.Import(stream);
            // Undo history is switched off so that large exports do not record every cell change.
            this.workbook.History.IsEnabled = false;
        }

        ///<summary>
        ///Exports spreadsheet.
        ///</summary>
        /// <param name="stream">Stream of the file.</param>
        public virtual void Export(Stream stream)
        {
            // The XLS provider writes from the start of the stream, so the stream is rewound first
            // and must be seekable.
            if (this.formatProvider.Name == "XlsFormatProvider")
            {
                stream.Seek(0, SeekOrigin.Begin);
            }
            formatProvider.Export(this.workbook, stream);
        }

        /// <summary>
        /// Gets extension of the specified spread format.
        /// </summary>
        /// <param name="exportFormat">Specifies the format of the file.</param>
        public virtual object GetFileExtension(SpreadExportFormat exportFormat)
        {
            GetFormatProvider(exportFormat);

            // The first supported extension of the provider is returned; if the provider lists
            // none, this throws.
            var enumerator = formatProvider.SupportedExtensions.GetEnumerator();

            if (enumerator.MoveNext())
            {
                return enumerator.Current.ToString();
            }

            throw new ArgumentException("Format Provider does not support any file extensions.");
        }

        /// <summary>
        /// Creates workbook.
        /// </summary>
        public virtual void CreateWorkbook()
        {
            this.workbook = new Workbook();
            this.workbook.History.IsEnabled = false;
        }

        /// <summary>
        /// Gets worksheet.
        /// </summary>
        public virtual object GetWorksheet()
        {
            return this.worksheet;
        }

        /// <summary>
        /// Add worksheet to workbook.
        /// </summary>
        /// <param name="sheetName">Sheet name.</param>
        public virtual void AddWorksheet(string sheetName)
        {
            // A sheet is always added, even when the name is blank; in that case it keeps the
            // default name the library gives it.
            this.worksheet = this.workbook.Worksheets.Add();

            if (string.IsNullOrWhiteSpace(sheetName))
            {
                return;
            }

            // A duplicate name gets a numeric suffix one above the highest existing suffix, with 2
            // as the lowest. For example, with "Data" and "Data_3" present, the new sheet is named
            // "Data_4", and with only "Data" present it is "Data_2".
            if (workbook.Worksheets.FirstOrDefault(sh => sh.Name == sheetName) != null)
            {
                var startWith = sheetName + "_";
                var splittedNames = workbook.Worksheets.Where(sh => sh.Name.StartsWith(startWith)).Select(sh => sh.Name).ToList();
                List<int> numenclature = new List<int>(splittedNames.Count);

                int startIndex = startWith.Length;
                int lastIndex = 2;
                foreach (var stringName in splittedNames)
                {
                    string number = stringName.Substring(startIndex);
                    int numberIndex;
                    if (int.TryParse(number, out numberIndex))
                    {
                        lastIndex = Math.Max(lastIndex, numberIndex + 1);
                    }
                }

                worksheet.Name = startWith + lastIndex;
            }
            else
            {
                this.worksheet.Name = sheetName;
            }
        }

        /// <summary>
        /// Replaces sheet specified by name with a new one or creates it, if it isn't defined.
        /// </summary>
        /// <param name="sheetName">Name of the sheet.</param>
        public virtual bool ReplaceWorksheet(string sheetName)
        {
            bool renamed = false;
            if (string.IsNullOrWhiteSpace(sheetName))
            {
                this.AddWorksheet(sheetName);
                return renamed;
            }

            // An existing sheet is emptied in place by copying a fresh blank sheet over it and
            // then removing that temporary sheet, so the sheet keeps its position and name.
            int sheetIndex = this.workbook.Worksheets.IndexOf(sheetName);

            if (sheetIndex >= 0)
            {
                renamed = true;
                this.worksheet = this.workbook.Worksheets[sheetIndex];
                var newSheet = this.workbook.Worksheets.Add();
                this.worksheet.CopyFrom(newSheet);
                this.workbook.Worksheets.Remove(newSheet);
            }
            else
            {
                this.AddWorksheet(sheetName);
            }

            return renamed;
        }

        /// <summary>
        /// Sets the height of a row on a worksheet.
        /// </summary>
        /// <param name="rowIndex">Index of row.</param>
        /// <param name="rowHeight">Row height.</param>
        /// <param name="isCustom">Boolean value indicating whether the given value is custom or it is default.</param>
        public virtual void SetWorksheetRowHeight(int rowIndex, int rowHeight, bool isCustom)
        {
            // The height is capped at the largest row height, converted from points to
            // device-independent pixels; anything taller is clamped to that value.
            var maxRowHeight = UnitHelper.PointToDip(SpreadConstants.MaxRowHeight);
            if (rowHeight > maxRowHeight)
            {
                rowHeight = (int)maxRowHeight;
            }

            this.worksheet.Rows[rowIndex].SetHeight(new RowHeight(rowHeight, isCustom));
        }

        /// <summary>
        /// Gets the height of the row on current worksheet.
        /// </summary>
        /// <param name="rowIndex">Index of row.</param>
        public virtual double GetWorksheetRowHeight(int rowIndex)
        {
            return this.worksheet.Rows[rowIndex].GetHeight().Value.Value;
        }

        /// <summary>
        /// Gets the width of the column on current worksheet.
        /// </summary>
        /// <param name="columnIndex">Index of column.</param>
        public virtual int GetWorksheetColumnWidth(int columnIndex)
        {
            return (int)this.worksheet.Columns[columnIndex].GetWidth().Value.Value;
        }

        /// <summary>
        /// Sets the width of the column on current worksheet.
        /// </summary>
        /// <param name="columnIndex">Index of column.</param>
        /// <param name="value">The value of column width.</param>
        /// <param name="isCustom">Boolean value indicating whether the given value is custom or it is default.</param>
        public virtual void SetWorksheetColumnWidth(int columnIndex, double value, bool isCustom)
        {
            // The width is capped at the library's maximum column width.
            if (value > SpreadsheetDefaultValues.MaxColumnWidth)
            {
                value = SpreadsheetDefaultValues.MaxColumnWidth;
            }

            this.worksheet.Columns[columnIndex].SetWidth(new ColumnWidth(value, isCustom));
        }

        /// <summary>
        /// Gets the current cell selection of worksheet.
        /// </summary>
        public virtual object GetCellSelection()
        {
            return this.cellSelection;
        }

        /// <summary>
        /// Creates CellSelection with current populated values - FromRowIndex, FromColumnIndex, ToRowIndex and ToColumnIndex.
        /// </summary>
        /// <param name="rowIndex">Index of row.</param>
        /// <param name="columnIndex">Index of column.</param>
        public virtual void CreateCellSelection(int rowIndex, int columnIndex)
        {
            this.cellSelection = this.worksheet.Cells[rowIndex, columnIndex];
        }

        /// <summary>
        ///Creates a CellSelection with specified start row, start column, end row and end column indexes.
        /// </summary>
        /// <param name="fromRowIndex">The start row index for the selection.</param>
        /// <param name="fromColumnIndex">The start column index for the selection.</param>
        /// <param name="toRowIndex">The end row index for the selection.</param>
        /// <param name="toColumnIndex">The end column index for the selection.</param>
        public virtual void CreateCellSelection(int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex)
        {
            this.cellSelection = this.worksheet.Cells[fromRowIndex, fromColumnIndex, toRowIndex, toColumnIndex];
        }

        /// <summary>
        /// Merges the cells in the current cell selection. 
        /// </summary>
        public virtual void MergeCellSelection()
        {
            this.cellSelection.Merge();
        }

        /// <summary>
        /// Gets the value of the cell or range of cells represented by the current cell selection. This value can be get by a string only.
        /// </summary>
        public virtual object GetCellSelectionValue()
        {
            return this.cellSelection.GetValue().Value.RawValue;
        }

        /// <summary>
        ///Sets the value of the cell or range of cells represented by the current cell selection. This value can be set by a string type. 
        /// </summary>
        /// <param name="text">Text of cell.</param>
        public virtual void SetCellSelectionValue(string text)
        {
            // Only the top-left cell of the first range receives the value, even when the
            // selection spans several cells or ranges.
            var currentRange = this.cellSelection.CellRanges.ElementAtOrDefault(0);
            this.worksheet.Cells[currentRange.FromIndex.RowIndex, currentRange.FromIndex.ColumnIndex].SetValue(text);
        }

        /// <summary>
        /// Sets the value of the cell or range of cells represented by the current cell selection. This value can be set by a int, double, bool and DateTime type.
        /// </summary>
        /// <param name="dataType">Specifies the data type of value.</param>
        /// <param name="value">Text of cell.</param>
        public virtual void SetCellSelectionValue(DataType dataType, object value)
        {
            var currentRange = this.cellSelection.CellRanges.ElementAtOrDefault(0);

            // A DateTime value is always written as a date, whatever data type the caller passed.
            bool isValueDateTimeType = value is DateTime;
            if (isValueDateTimeType)
            {
                dataType = DataType.DateTime;
            }

            switch (dataType)
            {
                case DataType.String:
                    break;
                case DataType.Number:
                    double val;
                    if (double.TryParse(Convert.ToString(value), out val))
                    {
                        this.worksheet.Cells[currentRange.FromIndex.RowIndex, currentRange.FromIndex.ColumnIndex].SetValue(val);
                        return;
                    }
                    return;
                case DataType.DateTime:
                    DateTime dateTime = DateTime.MinValue;
                    if (isValueDateTimeType)
                    {
                        dateTime = (DateTime)value;
                    }

                    // This follows the same rules as the row-info version: dates before 1900 are
                    // written as invariant text, and values that fail to parse leave the cell
                    // empty.
                    if (isValueDateTimeType || DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out dateTime))
                    {
                        if (dateTime.Year < 1900)
                        {
                            this.worksheet.Cells[currentRange.FromIndex.RowIndex, currentRange.FromIndex.ColumnIndex].SetValue(Convert.ToString(value, CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            this.worksheet.Cells[currentRange.FromIndex.RowIndex, currentRange.FromIndex.ColumnIndex].SetValue(dateTime);
                        }

                        return;
                    }
                    return;
                case DataType.Boolean:
                    bool valB;
                    if (bool.TryParse(Convert.ToString(value), out valB))
                    {
                        this.worksheet.Cells[currentRange.FromIndex.RowIndex, currentRange.FromIndex.ColumnIndex].SetValue(valB);
                        return;
                    }
                    return;
            }

            if (cellSelection != null && value != null)
            {
                this.worksheet.Cells[currentRange.FromIndex.RowIndex, currentRange.FromIndex.ColumnIndex].SetValue(value.ToString());
            }
        }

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
        public virtual void CreateFloatingImage(int rowIndex, int columnIndex, int offsetX, int offsetY, byte[] bytes, string extension, int width, int height, int rotationAngle)
        {
            FloatingImage floatingImage = new FloatingImage(worksheet, new CellIndex(rowIndex, columnIndex), offsetX, offsetY);

            floatingImage.ImageSource = new Telerik.Windows.Documents.Media.ImageSource(bytes, extension);
            floatingImage.Width = width;
            floatingImage.Height = height;
            floatingImage.RotationAngle = rotationAngle;

            this.worksheet.Images.Add(floatingImage);
        }

        /// <summary>
        /// Sets the format of the cell or range of cells represented by the current cell selection.
        /// </summary>
        /// <param name="formatString">FormatString</param>
        public virtual void SetCellSelectionFormat(string formatString)
        {
            CellValueFormat cellValueFormat = new CellValueFormat(formatString);

            if (cellValueFormat != null)
            {
                this.cellSelection.SetFormat(cellValueFormat);
            }
        }

        /// <summary>
        /// Clears the value of the cell or range of cells represented by the current cell selection.
        /// </summary>
        public virtual void ClearCellSelectionValue()
        {
            this.cellSelection.ClearValue();
        }

        /// <summary>
        /// Returns whether a cells range is merged or not.
        /// </summary>
        /// <param name="rowIndex">The index of row.</param>
        /// <param name="columnIndex">The index of column.</param>
        public virtual bool GetIsMerged(int rowIndex, int columnIndex)
        {
            var cellIndex = new CellIndex(rowIndex, columnIndex);
            return this.worksheet.Cells.GetIsMerged(cellIndex);
        }

        /// <summary>
        /// Gets the predefined cell style of the cell or the range of cells represented by the current cell selection.
        ///</summary>
        public virtual ISpreadExportCellStyleInfo GetCellStyleInfo()
        {
            return this.cellStyleInfo;
        }

        /// <summary>
        /// Creates CellStyleInfo based on the cell selection.
        /// </summary>
        public virtual void CreateCellStyleInfo()
        {
            this.cellStyleInfo = new CellStyleInfo(cellSelection, this.worksheet);
        }

        /// <summary>
        /// Creates CellStyleInfo using specific values.
        /// </summary>
        public virtual void CreateCellStyleInfo(Color backColor, Color foreColor, FontFamily fontFamily, double fontSize, bool isBold, bool isItalic, bool underline, ContentAlignment textAlignment, bool textWrap, BorderBoxStyle borderBoxStyle, Color borderColor, Color borderTopColor, Color borderBottomColor, Color borderRightColor, Color borderLeftColor, System.Windows.Forms.Orientation textOrientation = System.Windows.Forms.Orientation.Horizontal)
        {
            this.cellStyleInfo = new CellStyleInfo(this.cellSelection, backColor, foreColor, fontFamily, fontSize, isBold, isItalic, underline, textAlignment, textWrap, borderBoxStyle, borderColor, borderTopColor, borderBottomColor, borderRightColor, borderLeftColor, textOrientation);
        }

        /// <summary>
        /// Gets the spread row info created with specified data.
        /// </summary>
        /// <param name="currentIndent"></param>
        /// <param name="cells"></param>
        /// <param name="exportAsHidden"></param>
        IGridViewSpreadExportRowInfo ISpreadExportRenderer.CreateGridViewExportDataRowInfo(int currentIndent, List<IGridViewSpreadExportCellInfo> cells, bool exportAsHidden)
        {
            // The overloads without a hierarchy level place the row at level 0.
            return ((ISpreadExportRenderer)this).CreateGridViewExportDataRowInfo(currentIndent, cells, exportAsHidden, 0);
        }

        /// <summary>
        /// Gets the spread row info created with specified data.
        /// </summary>
        /// <param name="currentIndent"></param>
        /// <param name="cells"></param>
        /// <param name="exportAsHidden"></param>
        IGridViewSpreadExportRowInfo ISpreadExportRenderer.CreateGridViewExportDataRowInfo(int currentIndent, List<IGridViewSpreadExportCellInfo> cells, bool exportAsHidden, int hierarchyLevel)
        {
            return new GridViewSpreadExportDataRowInfo(currentIndent, cells, exportAsHidden, hierarchyLevel);
        }

        /// <summary>
        /// Gets the spread row info created with specified data used when we have grouping applied to the source grid.
        /// </summary>
        /// <param name="currentIndent"></param>
        /// <param name="content"></param>
        /// <param name="colSpan"></param>
        /// <param name="exportAsHidden"></param>
        IGridViewSpreadExportRowInfo ISpreadExportRenderer.CreateGridViewExportGroupRowInfo(int currentIndent, string content, int colSpan, bool exportAsHidden)
        {
            return ((ISpreadExportRenderer)this).CreateGridViewExportGroupRowInfo(currentIndent, content, colSpan, exportAsHidden, 0);
        }

        /// <summary>
        /// Gets the spread row info created with specified data used when we have grouping applied to the source grid.
        /// </summary>
        /// <param name="currentIndent"></param>
        /// <param name="content"></param>
        /// <param name="colSpan"></param>
        /// <param name="exportAsHidden"></param>
        IGridViewSpreadExportRowInfo ISpreadExportRenderer.CreateGridViewExportGroupRowInfo(int currentIndent, string content, int colSpan, bool exportAsHidden, int hierarchyLevel)
        {
            return new GridViewExportGroupRowInfo(currentIndent, content, colSpan, exportAsHidden, hierarchyLevel);
        }

        /// <summary>
        /// Creates Frozen panes on worksheet.
        /// </summary>
        /// <param name="rowsCount">The count of frozen rows.</param>
        /// <param name="columnsCount">The count of frozen columns.</param>
        public virtual void CreateFreezePanes(int rowsCount, int columnsCount)
        {
            // Panes are frozen on the current worksheet.
            this.worksheet.ViewState.FreezePanes(rowsCount, columnsCount);
        }

        /// <summary>
        /// Group rows with nested level.
        /// </summary>
        /// <param name="startRow">Start row group.</param>
        /// <param name="endRow">End row group.</param>
        /// <param name="level">Nested level.</param>
        public virtual void GroupRows(int startRow, int endRow, int level)
        {
            this.worksheet.Rows[startRow, endRow].SetOutlineLevel(level);
        }

        /// <summary>
        /// Adds hyperlink for an url or mail.
        /// </summary>
        /// <param name="link">Url or mail.</param>
        public virtual void AddHyperlink(string link)
        {
            if (!string.IsNullOrEmpty(link))
            {
                Telerik.Windows.Documents.Spreadsheet.Model.HyperlinkInfo hyperlink;

                // Any link that contains "@" is treated as a mail address and becomes a mailto
                // link.
                if (link.Contains("@"))
                {
                    hyperlink = Telerik.Windows.Documents.Spreadsheet.Model.HyperlinkInfo.CreateMailtoHyperlink(link);
                }
                else
                {
                    hyperlink = Telerik.Windows.Documents.Spreadsheet.Model.HyperlinkInfo.CreateHyperlink(link, null);
                }

                this.worksheet.Hyperlinks.Add(this.cellSelection.CellRanges.FirstOrDefault(), hyperlink);
            }

            // The Hyperlink style is applied whenever the workbook defines it, even when the link
            // is empty and no hyperlink was added.
            var style = this.worksheet.Workbook.Styles["Hyperlink"];
            if (style != null)
            {
                this.cellSelection.SetStyleName("Hyperlink");
            }
        }

        /// <summary>
        /// Calls workbook created event to the controller.
        /// </summary>
        public virtual void CallWorkbookCreated()
        {
            this.OnWorkbookCreated(new WorkbookCreatedEventArgs(this.workbook));
        }

        /// <summary>
        /// WorkbookCreated event.
        /// </summary>
        public event WorkbookCreatedEventHandler WorkbookCreated;

        /// <summary>
        /// Called when workbook is created.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnWorkbookCreated(WorkbookCreatedEventArgs e)
        {
            if (this.WorkbookCreated != null)
            {
                this.WorkbookCreated(this, e);
            }
        }
    }
}
