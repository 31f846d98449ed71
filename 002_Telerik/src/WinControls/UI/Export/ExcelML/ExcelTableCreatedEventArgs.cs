using System;
using Telerik.WinControls.UI.Export.HTML;


namespace Telerik.WinControls.UI.Export.ExcelML
{
    /// <summary>
    /// Provides data for the ExcelMLExportRenderer.ExcelTableCreated event.
    /// </summary>
    public class ExcelTableCreatedEventArgs : EventArgs
    {
        /// <summary>
        /// The table is held by reference, so a handler's changes to its rows, columns or caption
        /// affect the same object the caller exports.
        /// </summary>
        private TableElement excelTableElement;
        private int sheetIndex;

        /// <summary>
        /// Gets a reference to the currently generated HTML table that will be further on exported to Excel via ExcelMLExportRenderer component.
        /// </summary>
        public TableElement ExcelTableElement
        {
            get
            {
                return this.excelTableElement;
            }
        }

        /// <summary>
        /// Gets index of the generated spreadsheet inside one Excel file.
        /// </summary>
        public int SheetIndex
        {
            get
            {
                return this.sheetIndex;
            }
        }

        /// <summary>
        /// Custom ctor.
        /// </summary>
        public ExcelTableCreatedEventArgs(TableElement excelTableElement, int sheetIndex)
        {
            this.excelTableElement = excelTableElement;
            // The sheet index is stored as given, with no range check.
            this.sheetIndex = sheetIndex;
        }
    }
}
