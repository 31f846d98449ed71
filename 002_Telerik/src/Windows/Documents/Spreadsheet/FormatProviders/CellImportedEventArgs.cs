using System;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// Provides data for the <see cref="DataTableFormatProviderImportSettings.CellImported" /> event.
    /// </summary>
    public class CellImportedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CellImportedEventArgs" /> class.
        /// </summary>
        public CellImportedEventArgs(int dataTableRowIndex, int dataTableColumnIndex, int worksheetRowIndex, int worksheetColumnIndex, Worksheet worksheet)
        {
            // All five values are fixed at construction; handlers can read them but not change
            // them.
            this.DataTableRowIndex = dataTableRowIndex;
            this.DataTableColumnIndex = dataTableColumnIndex;
            // Worksheet indexes are the data table indexes shifted by the start cell and, when
            // headers are imported, by one row.
            this.WorksheetRowIndex = worksheetRowIndex;
            this.WorksheetColumnIndex = worksheetColumnIndex;
            // The worksheet lets a handler restyle the cell that was just written.
            this.Worksheet = worksheet;
        }

        /// <summary>
        /// Gets the data table row index.
        /// </summary>
        /// <value>The index of the data table row.</value>
        public int DataTableRowIndex
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the data table column index.
        /// </summary>
        /// <value>The index of the data table column.</value>
        public int DataTableColumnIndex
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the row index.
        /// </summary>
        /// <value>The index of the row.</value>
        public int WorksheetRowIndex
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the column index.
        /// </summary>
        /// <value>The index of the column.</value>
        public int WorksheetColumnIndex
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the worksheet.
        /// </summary>
        /// <value>The worksheet.</value>
        public Worksheet Worksheet
        {
            get;
            private set;
        }
    }
}
