using System;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// Provides data table import settings.
    /// </summary>
    public class DataTableFormatProviderImportSettings
    {
        /// <summary>
        /// Occurs when cell is imported into spreadsheetDocument.
        /// </summary>
        public event EventHandler<CellImportedEventArgs> CellImported;

        /// <summary>
        /// Gets or sets the preferred date time format. If no format is provided, the current culture is used.
        /// </summary>
        /// <value>The preferred date time format.</value>
        public string PreferredDateTimeFormat
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the headers inside DataTable object should be imported.
        /// </summary>
        public bool ShouldImportColumnHeaders { get; set; }

        /// <summary>
        /// Gets or sets the start index where the import should begin. The coordinates of the start index are zero-based.
        /// </summary>
        public CellIndex StartCellIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the DataTableFormatProviderImportSettings class.
        /// </summary>
        public DataTableFormatProviderImportSettings()
        {
            // By default the column names are written to the start row and the data begins on the
            // row below.
            this.ShouldImportColumnHeaders = true;
            // The default start is the top-left cell, A1.
            this.StartCellIndex = new CellIndex(0, 0);
        }

        /// <summary>
        /// Raises the <see cref="E:CellImported"/> event.
        /// </summary>
        /// <param name="dataTableRowIndex">Index of the data table row.</param>
        /// <param name="dataTableColumnIndex">Index of the data table column.</param>
        /// <param name="worksheetRowIndex">Index of the new row.</param>
        /// <param name="worksheetColumnIndex">Index of the worksheet column.</param>
        protected internal virtual void OnCellImported(int dataTableRowIndex, int dataTableColumnIndex, int worksheetRowIndex, int worksheetColumnIndex, Worksheet worksheet)
        {
            // Raised once per non-null cell that is written; header cells never raise it.
            if (this.CellImported != null)
            {
                CellImportedEventArgs args = new CellImportedEventArgs(dataTableRowIndex, dataTableColumnIndex, worksheetRowIndex, worksheetColumnIndex, worksheet);
                this.CellImported(this, args);
            }
        }
    }
}
