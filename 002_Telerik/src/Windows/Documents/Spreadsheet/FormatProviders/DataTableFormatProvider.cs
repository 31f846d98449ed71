/*
 * Converts worksheet cells to a System.Data.DataTable and back, working directly on the value and
 * format compressed lists of the worksheet's cell property bag. Export takes RangeToExport, or the
 * used range when that is not set. It names columns from the range's first row, then adds one
 * DataRow per remaining row. Column types are inferred from the first data row, and later cells
 * that do not fit throw InvalidDataTypeException. Import optionally writes the column names as a
 * header row, then writes each non-null field as a boolean, number, date-formatted number or text,
 * raising CellImported for every cell it writes. Both directions read the settings objects at the
 * moment of the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Telerik.Windows.Documents.Spreadsheet.Core.DataStructures;
using Telerik.Windows.Documents.Spreadsheet.Formatting;
using Telerik.Windows.Documents.Spreadsheet.Formatting.FormatStrings;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>   
    /// Provides managing datatable export/import operations. 
    /// </summary>
    public class DataTableFormatProvider
    {
        /// <summary>
        /// Resolves the column type for every cell value type except Number, which
        /// GetDesiredDataColumnType handles itself because it depends on whether the cell has a
        /// date format.
        /// </summary>
        private static readonly Dictionary<CellValueType, Type> CellValueTypeToDataType = new Dictionary<CellValueType, Type>();
        /// <summary>
        /// Provides import settings for DataTableFormatProvider used for importing.
        /// </summary>
        public DataTableFormatProviderImportSettings ImportSettings { get; set; }

        /// <summary>
        /// Provides export settings for DataTableFormatProvider used for exporting.
        /// </summary>
        public DataTableFormatProviderExportSettings ExportSettings { get; set; }

        /// <summary>
        /// Fills the shared lookup once for the type, before any instance can export.
        /// </summary>
        static DataTableFormatProvider()
        {
            CellValueTypeToDataType.Add(CellValueType.Boolean, typeof(bool));
            CellValueTypeToDataType.Add(CellValueType.Empty, typeof(string));
            CellValueTypeToDataType.Add(CellValueType.Error, typeof(string));
            CellValueTypeToDataType.Add(CellValueType.Formula, typeof(string));
            CellValueTypeToDataType.Add(CellValueType.Text, typeof(string));
        }

        /// <summary>
        /// Initializes a new instance of the DataTableFormatProvider class.
        /// </summary>
        public DataTableFormatProvider()
        {
            // Default settings are created per instance and can be replaced or changed through the
            // properties before each Import or Export.
            this.ImportSettings = new DataTableFormatProviderImportSettings();
            this.ExportSettings = new DataTableFormatProviderExportSettings();
        }

        /// <summary>
        /// Converts given spreadsheet into datatable object.
        /// </summary>
        /// <param name="worksheet">The worksheet to convert into DataTable.</param>
        /// <returns>DataTable that represents spreadsheet content.</returns>
        public DataTable Export(Worksheet worksheet)
        {
            DataTable dataTable = new DataTable();
            // Sets the culture the DataTable uses for its own string comparison and formatting;
            // cell values are not converted with it.
            dataTable.Locale = this.ExportSettings.DataTableCulture;
            CellsPropertyBag propertyBag = worksheet.Cells.PropertyBag;
            ICompressedList<ICellValue> cellValueRanges = propertyBag.GetPropertyValueCollection<ICellValue>(CellPropertyDefinitions.ValueProperty);
            ICompressedList<CellValueFormat> cellFormatRanges = propertyBag.GetPropertyValueCollection<CellValueFormat>(CellPropertyDefinitions.FormatProperty);
            CellRange rangeToExport = this.ExportSettings.RangeToExport;
            // When no range is set, everything in the used cell range is exported.
            if (rangeToExport == null)
            {
                rangeToExport = worksheet.UsedCellRange;
            }
            // For example, FromIndex (1, 1) with ColumnCount 3 and RowCount 9 gives three
            // DataTable columns and, with a header row, eight data rows read from worksheet rows 2
            // through 9.
            int startRowIndex = rangeToExport.FromIndex.RowIndex;
            int startColumnIndex = rangeToExport.FromIndex.ColumnIndex;
            int columnCount = rangeToExport.ColumnCount;
            int rowCount = rangeToExport.RowCount;
            // Columns must exist first: CreateDataTableRows indexes dataTable.Columns by position
            // and retypes them while reading the first data row.
            this.CreateDataTableColumns(dataTable, cellValueRanges, startRowIndex, startColumnIndex, columnCount);
            this.CreateDataTableRows(dataTable, cellValueRanges, cellFormatRanges, startRowIndex, startColumnIndex, columnCount, rowCount);
            return dataTable;
        }

        /// <summary>
        /// Converts given datatable into new spreadsheet object structure.
        /// </summary>
        /// <param name="table">The table to convert into a spreadsheet.</param>
        /// <returns>Spreadsheet that represents the DataTable.</returns>
        public Workbook Import(DataTable table)
        {
            // The table goes into the single worksheet added to a new workbook.
            Workbook workbook = new Workbook();
            Worksheet worksheet = workbook.Worksheets.Add();
            this.ImportInternal(table, worksheet);
            return workbook;
        }


        /// <summary>
        /// Imports the content of the specified data table into the specified worksheet.
        /// </summary>
        /// <param name="table">The data table.</param>
        /// <param name="worksheet">The worksheet.</param>
        public void Import(DataTable table, Worksheet worksheet)
        {
            this.ImportInternal(table, worksheet);
        }

        internal void ImportInternal(DataTable dataTable, Worksheet worksheet)
        {
            CellsPropertyBag propertyBag = worksheet.Cells.PropertyBag;
            ICompressedList<ICellValue> cellValuesRanges = propertyBag.GetPropertyValueCollection<ICellValue>(CellPropertyDefinitions.ValueProperty);
            ICompressedList<CellValueFormat> cellFormatRanges = worksheet.Cells.PropertyBag.GetPropertyValueCollection<CellValueFormat>(CellPropertyDefinitions.FormatProperty);
            // When headers are imported, CreateWorksheetColumns fills the StartCellIndex row, and
            // CreateWorksheetRows shifts the data down by one row.
            if (this.ImportSettings.ShouldImportColumnHeaders)
            {
                CreateWorksheetColumns(dataTable, cellValuesRanges);
            }
            this.CreateWorksheetRows(dataTable, cellValuesRanges, cellFormatRanges, worksheet);
        }

        void CreateWorksheetRows(DataTable dataTable, ICompressedList<ICellValue> cellValuesRanges, ICompressedList<CellValueFormat> cellFormatRanges, Worksheet worksheet)
        {
            CellIndex startCelllIndex = this.ImportSettings.StartCellIndex;
            // For example, StartCellIndex (2, 1) with headers places DataTable row 0 at worksheet
            // row 3 and DataTable column 0 at worksheet column 1.
            int startRowIndex = this.ImportSettings.ShouldImportColumnHeaders ? startCelllIndex.RowIndex + 1 : startCelllIndex.RowIndex;
            for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
            {
                DataRow currentDataTableRow = dataTable.Rows[rowIndex];
                int currentWorksheetRowIndex = startRowIndex + rowIndex;
                for (int columnIndex = 0; columnIndex < dataTable.Columns.Count; columnIndex++)
                {
                    DataColumn dataColumn = dataTable.Columns[columnIndex];
                    Type currentDataColumnType = dataColumn.DataType;
                    object currentCellValue = currentDataTableRow[dataColumn.ColumnName];
                    int currentWorksheetColumnIndex = startCelllIndex.ColumnIndex + columnIndex;
                    // Row and column are combined into the single long key that both compressed
                    // lists are addressed by.
                    long cellIndex = WorksheetPropertyBagBase.ConvertCellIndexToLong(currentWorksheetRowIndex, currentWorksheetColumnIndex);
                    // Null and DBNull fields write nothing and raise no event, so whatever the
                    // target cell already held stays in place.
                    if (currentCellValue != null && currentCellValue != DBNull.Value)
                    {
                        ICellValue cellValue;
                        if (currentDataColumnType == typeof(bool))
                        {
                            cellValue = new BooleanCellValue(Convert.ToBoolean(currentCellValue));
                        }
                        else if (currentDataColumnType == typeof(DateTime))
                        {
                            // The current culture's short date pattern is used unless
                            // PreferredDateTimeFormat is set to a non-empty string.
                            string dateTimeFormatString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                            if (!string.IsNullOrEmpty(this.ImportSettings.PreferredDateTimeFormat))
                            {
                                dateTimeFormatString = this.ImportSettings.PreferredDateTimeFormat;
                            }
                            CellValueFormat dateTimeCellFormat = new CellValueFormat(dateTimeFormatString);
                            // The date format is stored on the cell because the value itself is
                            // only a number. Export's CheckIsDateTime relies on such a format to
                            // turn the number back into a DateTime.
                            cellFormatRanges.SetValue(cellIndex, dateTimeCellFormat);
                            DateTime date = (DateTime)currentCellValue;
                            // ToOADate counts days as the whole part and the time of day as the
                            // fraction, so noon adds 0.5 to the day number.
                            double excelDateNumber = date.ToOADate();
                            cellValue = new NumberCellValue(excelDateNumber);
                        }
                        else if (currentDataColumnType.IsValueType && currentDataColumnType.IsPrimitive && !currentDataColumnType.IsEnum && currentDataColumnType != typeof(char))
                        {
                            cellValue = new NumberCellValue(Convert.ToDouble(currentCellValue));
                        }
                        else
                        {
                            // Any other type is stored as its ToString result.
                            cellValue = new TextCellValue(currentCellValue.ToString());
                        }

                        cellValuesRanges.SetValue(cellIndex, cellValue);
                        // Raised after the value is stored, so a handler can read or restyle the
                        // cell that was just written.
                        this.ImportSettings.OnCellImported(rowIndex, columnIndex, currentWorksheetRowIndex, currentWorksheetColumnIndex, worksheet);
                    }
                }
            }
        }

        /// <summary>
        /// Writes each column name as text into the StartCellIndex row, one column per DataTable
        /// column, starting at the StartCellIndex column.
        /// </summary>
        void CreateWorksheetColumns(DataTable dataTable, ICompressedList<ICellValue> cellValuesRanges)
        {
            CellIndex startCelllIndex = this.ImportSettings.StartCellIndex;
            for (int colIndex = 0; colIndex < dataTable.Columns.Count; colIndex++)
            {
                TextCellValue columnHeaderNameCellValue = new TextCellValue(dataTable.Columns[colIndex].ColumnName);
                long index = WorksheetPropertyBagBase.ConvertCellIndexToLong(startCelllIndex.RowIndex, colIndex + startCelllIndex.ColumnIndex);
                cellValuesRanges.SetValue(index, columnHeaderNameCellValue);
            }
        }

        /// <summary>
        /// Reads the first row of the exported range. When HasHeaderRow is set, cell texts (or raw
        /// values for non-text cells) become the column names. One counter serves both the
        /// generated names and the duplicate suffixes, so headers "A", "A", "B" become "A",
        /// "A_Column1", "B".
        /// </summary>
        void CreateDataTableColumns(DataTable dataTable, ICompressedList<ICellValue> cellValueRanges, int startRowIndex, int startColumnIndex, int columnCount)
        {
            int autoNameColumnsCounter = 1;
            for (int colIndex = 0; colIndex < columnCount; colIndex++)
            {
                long cellIndex = WorksheetPropertyBagBase.ConvertCellIndexToLong(startRowIndex, colIndex + startColumnIndex);
                ICellValue cellValue = cellValueRanges.GetValue(cellIndex);
                TextCellValue textCellValue = cellValue as TextCellValue;
                string columnName;
                if (textCellValue != null)
                {
                    columnName = textCellValue.Value;
                }
                else
                {
                    columnName = cellValue.RawValue;
                }

                DataColumnCollection columns = dataTable.Columns;
                if (!this.ExportSettings.HasHeaderRow)
                {
                    // Without a header row the first row is still data, and CreateDataTableRows
                    // starts reading from it. Columns are named "Column 1", "Column 2" and so on.
                    columns.Add("Column " + autoNameColumnsCounter++);
                }
                else
                {
                    if (columns.Contains(columnName))
                    {
                        columns.Add(columnName + "_Column" + autoNameColumnsCounter++);
                    }
                    else
                    {
                        columns.Add(columnName);
                    }
                }

                // A new DataColumn is typed as string, which ValidateDataType treats as not yet
                // inferred. Typing it as object instead makes any value fit; ValidateDataType
                // skips its checks when ShouldSetDataTypes is off.
                if (!this.ExportSettings.ShouldSetDataTypes)
                {
                    columns[colIndex].DataType = typeof(object);
                }

                // Raised after the column is named and typed, so a handler can rename or retype
                // it. A handler that retypes a column to something other than string takes it out
                // of inference, and ValidateDataType throws unless the first data row produces
                // exactly that type.
                this.ExportSettings.OnColumnExporting(columns[colIndex], colIndex);
            }
        }

        void CreateDataTableRows(DataTable dataTable, ICompressedList<ICellValue> cellValueRanges, ICompressedList<CellValueFormat> cellFormatRanges, int startRowIndex, int startColumnIndex, int columnCount, int rowCount)
        {
            // rowIndex is an offset inside the range; offset 0 holds the header when HasHeaderRow
            // is set.
            int startRowIndexToGetCellValue = this.ExportSettings.HasHeaderRow ? 1 : 0;
            for (int rowIndex = startRowIndexToGetCellValue; rowIndex < rowCount; rowIndex++)
            {
                // Fields for empty cells are left null in this array.
                object[] dataRow = new object[columnCount];
                for (int colIndex = 0; colIndex < columnCount; colIndex++)
                {
                    long cellIndex = WorksheetPropertyBagBase.ConvertCellIndexToLong(rowIndex + startRowIndex, colIndex + startColumnIndex);
                    ICellValue cellValue = cellValueRanges.GetValue(cellIndex);
                    CellValueFormat cellFormat = cellFormatRanges.GetValue(cellIndex);
                    CellValueType cellValueType = cellValue.ValueType;
                    bool isDateTime = CheckIsDateTime(cellFormatRanges, cellIndex, cellValueType);
                    // Validation runs before the value is stored and may change the column's type
                    // while the table still has no rows.
                    this.ValidateDataType(dataTable, colIndex, cellValue.ValueType, isDateTime);
                    // Read per cell, after ValidateDataType, because it may retype the column
                    // during the first data row.
                    bool columnIsText = CheckIsColumnText(dataTable, colIndex);
                    switch (cellValueType)
                    {
                        // Inside the switch, continue moves on to the next column.
                        case CellValueType.Empty:
                            continue;
                        case CellValueType.Number:
                            HandleNumberValue(dataRow, colIndex, cellValue, isDateTime, columnIsText, cellFormat);
                            continue;
                        case CellValueType.Boolean:
                            HandleBoolValue(dataRow, colIndex, cellValue, columnIsText, cellFormat);
                            continue;
                        case CellValueType.Formula:
                            // Formula cells always store their formatted result as a string, which
                            // matches the string type the lookup gives formulas.
                            HandleFormulaValue(dataRow, colIndex, cellValue, cellFormat);
                            continue;
                        case CellValueType.Text:
                            HandleTextValue(dataRow, colIndex, cellValue);
                            continue;
                        default:
                            // Any remaining type, such as Error, stores its raw string value.
                            dataRow[colIndex] = cellValue.RawValue;
                            continue;
                    }
                }

                // The row count grows here, which ends the first-row type inference in
                // ValidateDataType.
                dataTable.Rows.Add(dataRow);
            }
        }

        static bool CheckIsColumnText(DataTable dataTable, int colIndex)
        {
            DataColumn dataColumn = dataTable.Columns[colIndex];
            bool columnIsText = dataColumn.DataType == typeof(string);
            return columnIsText;
        }

        /// <summary>
        /// Only Number cells can be dates: the cell needs a non-empty format string whose parsed
        /// type is DateTime.
        /// </summary>
        static bool CheckIsDateTime(ICompressedList<CellValueFormat> cellFormatRanges, long cellIndex, CellValueType valueType)
        {
            bool isDateTime = false;
            if (valueType == CellValueType.Number)
            {
                CellValueFormat cellFormat = cellFormatRanges.GetValue(cellIndex);
                isDateTime = cellFormat != null
                    && !string.IsNullOrEmpty(cellFormat.FormatString)
                    && cellFormat.FormatStringInfo.FormatType == FormatStringType.DateTime;
            }

            return isDateTime;
        }

        /// <summary>
        /// Called only for Text cells, so the cast yields the text value.
        /// </summary>
        static void HandleTextValue(object[] tableRow, int colIndex, ICellValue value)
        {
            TextCellValue textValue = value as TextCellValue;
            tableRow[colIndex] = textValue.Value;
        }

        /// <summary>
        /// A column that stayed string stores the cell's formatted display text. Otherwise the
        /// number is stored as a DateTime (when the cell has a date format) or as a double.
        /// </summary>
        void HandleNumberValue(object[] tableRow, int colIndex, ICellValue value, bool isDateTime, bool columnIsText, CellValueFormat format)
        {
            NumberCellValue numberValue = value as NumberCellValue;
            if (columnIsText)
            {
                tableRow[colIndex] = value.GetValueAsString(format);
            }
            else if (isDateTime)
            {
                // FromOADate reverses the ToOADate conversion done on import.
                tableRow[colIndex] = DateTime.FromOADate(numberValue.Value);
            }
            else
            {
                tableRow[colIndex] = numberValue.Value;
            }
        }

        void HandleBoolValue(object[] tableRow, int colIndex, ICellValue value, bool columnIsText, CellValueFormat format)
        {
            BooleanCellValue boolValue = value as BooleanCellValue;
            if (columnIsText)
            {
                // A column that stayed string stores the formatted boolean text; otherwise the
                // bool itself is stored.
                tableRow[colIndex] = boolValue.GetValueAsString(format);
            }
            else
            {
                tableRow[colIndex] = boolValue.Value;
            }
        }

        void HandleFormulaValue(object[] tableRow, int colIndex, ICellValue value, CellValueFormat format)
        {
            FormulaCellValue formulaValue = value as FormulaCellValue;
            tableRow[colIndex] = formulaValue.GetResultValueAsString(format);
        }

        /// <summary>
        /// Inference happens only while the table has no rows. A string column takes the type the
        /// first non-empty cell wants: for example, a number becomes double and later text throws.
        /// If that first cell is text or empty, the column stays string and accepts every later
        /// value. A column already carrying another type must match exactly. In the exception,
        /// ExpectedDataType receives the column's type, CurrentDataType the cell's desired type,
        /// and RowIndex the number of rows added so far.
        /// </summary>
        void ValidateDataType(DataTable dataTable, int colIndex, CellValueType valueType, bool isDateTime)
        {
            DataColumn dataColumn = dataTable.Columns[colIndex];
            if (valueType == CellValueType.Empty)
            {
                return;
            }

            if (this.ExportSettings.ShouldSetDataTypes)
            {
                Type desiredDataColumnType = this.GetDesiredDataColumnType(valueType, isDateTime);
                if (dataTable.Rows.Count <= 0)
                {
                    if (dataColumn.DataType == typeof(string) && dataColumn.DataType != desiredDataColumnType)
                    {
                        dataColumn.DataType = desiredDataColumnType;
                    }
                    else if (dataColumn.DataType != desiredDataColumnType)
                    {
                        throw new InvalidDataTypeException("Invalid data passed", dataColumn.DataType.ToString(), desiredDataColumnType.ToString(), colIndex, dataTable.Rows.Count);
                    }

                    dataColumn.DataType = desiredDataColumnType;
                }
                else
                {
                    if (dataColumn.DataType != desiredDataColumnType && dataColumn.DataType != typeof(string))
                    {
                        throw new InvalidDataTypeException("Invalid data passed", dataColumn.DataType.ToString(), desiredDataColumnType.ToString(), colIndex, dataTable.Rows.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Number resolves to DateTime or double depending on the date format; every other type is
        /// looked up in the static map.
        /// </summary>
        Type GetDesiredDataColumnType(CellValueType type, bool isDateTime)
        {
            Type desiredType = type == CellValueType.Number ? (isDateTime ? typeof(DateTime) : typeof(double)) : CellValueTypeToDataType[type];
            return desiredType;
        }
    }
}
