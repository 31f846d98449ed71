using System;
using Telerik.WinControls.UI.Export.HTML;


namespace Telerik.WinControls.UI.Export.ExcelML
{
    /// <summary>
    /// Custom event argument class which is used by the the ExcelMLExportRenderer.CellFormatting event.
    /// </summary>
    public class ExcelCellFormattingEventArgs : System.EventArgs
    {
        /// <summary>
        /// All values are fixed at construction and exposed read-only. A handler changes the output
        /// by changing the referenced cell and style elements, not by replacing them.
        /// </summary>
        private int gridColumnIndex;
        private int gridRowIndex;
        private System.Type gridRowInfoType;
        private GridViewCellInfo gridViewCellInfo;
        private CellElement excelCellElement;
        private SingleStyleElement excelStyleElement;

        /// <summary>
        /// Gets index of the column, the currently formatted cell is bound to.
        /// </summary>
        public int GridColumnIndex
        {
            get
            {
                return this.gridColumnIndex;
            }
        }

        /// <summary>
        /// Gets index of the row, the currently formatted cell belongs to.
        /// </summary>
        public int GridRowIndex
        {
            get
            {
                return this.gridRowIndex;
            }
        }

        /// <summary>
        /// Gets the type of row, the currently formatted cell belongs to.
        /// </summary>
        public System.Type GridRowInfoType
        {
            // This is the Type of the row object, not the row itself.
            get
            {
                return this.gridRowInfoType;
            }
        }

        /// <summary>
        /// Gets GridViewCellInfo object that stores information about currently formatted cell state.
        /// </summary>
        public GridViewCellInfo GridCellInfo
        {
            get
            {
                return this.gridViewCellInfo;
            }
        }

        /// <summary>
        /// Gets the HTML element that will be rendered with information about formatting of the HTML table cell when the grid is exported to MS Excel via HTML with our Telerik.WinControls.UI.Export.HtmlExportRenderer component.
        /// </summary>
        public CellElement ExcelCellElement
        {
            get
            {
                return this.excelCellElement;
            }
        }

        /// <summary>
        /// The style element for the cell being formatted, as passed to the constructor.
        /// </summary>
        public SingleStyleElement ExcelStyleElement
        {
            get
            {
                return this.excelStyleElement;
            }
        }

        /// <summary>
        /// Custom ctor.
        /// </summary>
        public ExcelCellFormattingEventArgs(int gridRowIndex, int gridColumnIndex,
            System.Type gridRowInfoType, GridViewCellInfo gridViewCellInfo, CellElement excelCellElement, SingleStyleElement excelStyleElement)
        {
            // Row index comes before column index in the parameter list, the reverse of the field
            // order. Swapping the two int arguments still compiles, so check the order at call
            // sites.
            this.gridRowIndex = gridRowIndex;
            this.gridColumnIndex = gridColumnIndex;
            this.excelCellElement = excelCellElement;
            this.gridViewCellInfo = gridViewCellInfo;
            this.excelStyleElement = excelStyleElement;
            this.gridRowInfoType = gridRowInfoType;
        }
    }
}
