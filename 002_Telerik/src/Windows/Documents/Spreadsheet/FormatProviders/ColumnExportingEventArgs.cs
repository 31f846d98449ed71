using System;
using System.Data;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// Provides data for the <see cref="DataTableFormatProviderExportSettings.ColumnExporting" /> event.
    /// </summary>
    public class ColumnExportingEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnExportingEventArgs" /> class.
        /// </summary>
        public ColumnExportingEventArgs(DataColumn dataColumn, int columnIndex)
        {
            // The column is already added to the table, so a handler may rename it or change its
            // DataType before rows are filled.
            this.DataColumn = dataColumn;
            this.ColumnIndex = columnIndex;
        }

        /// <summary>
        /// Gets the data column.
        /// </summary>
        /// <value>The data column.</value>
        public DataColumn DataColumn
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the index of the column.
        /// </summary>
        /// <value>The index of the column.</value>
        public int ColumnIndex
        {
            get;
            private set;
        }
    }
}
