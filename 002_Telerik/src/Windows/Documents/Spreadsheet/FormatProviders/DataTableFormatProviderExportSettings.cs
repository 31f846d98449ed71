using System;
using System.Data;
using System.Globalization;
using Telerik.Windows.Documents.Spreadsheet.Formatting;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// Provides data table export settings.
    /// </summary>
    public class DataTableFormatProviderExportSettings
    {
        /// <summary> 
        /// Occurs when a data column is exported.
        /// </summary>
        public event EventHandler<ColumnExportingEventArgs> ColumnExporting;

        /// <summary>
        /// Gets or sets a value indicating whether the datatable has a header row.
        /// </summary>
        public bool HasHeaderRow { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cell values which are pressented in datatable should receive appropriate data column types.
        /// </summary>
        public bool ShouldSetDataTypes { get; set; }

        /// <summary>
        /// Gets or sets the culture of the DataTable object.
        /// </summary>
        public CultureInfo DataTableCulture { get; set; }

        /// <summary>
        /// Gets or sets the range of the worksheet which to be exported.
        /// When the range is not specified, the entire sheet is exported.
        /// </summary>
        public CellRange RangeToExport { get; set; }

        /// <summary>
        /// Initializes a new instance of the DataTableFormatProviderExportSettings class.
        /// </summary>
        public DataTableFormatProviderExportSettings()
        {
            // The table culture defaults to the library's format culture, not the thread culture.
            this.DataTableCulture = FormatHelper.CultureHelper.CultureInfo;
            // By default the first exported row supplies the column names and is not exported as
            // data.
            this.HasHeaderRow = true;
            this.ShouldSetDataTypes = true;
        }

        /// <summary>
        /// Called when a data column is being exported.
        /// </summary>
        /// <param name="dataColumn">The data column that is being exported.</param>
        /// <param name="columnIndex">The index of the column.</param>
        protected internal virtual void OnColumnExporting(DataColumn dataColumn, int columnIndex)
        {
            // The event is read and raised as-is; a subscriber added or removed during export
            // affects only later columns.
            if (this.ColumnExporting != null)
            {
                ColumnExportingEventArgs e = new ColumnExportingEventArgs(dataColumn, columnIndex);
                this.ColumnExporting(this, e);
            }
        }
    }
}
