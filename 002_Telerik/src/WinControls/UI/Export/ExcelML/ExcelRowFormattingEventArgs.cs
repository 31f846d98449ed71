using System;
using Telerik.WinControls.UI.Export.HTML;


namespace Telerik.WinControls.UI.Export.ExcelML
{
    /// <summary>
    /// Custom event argument class which is used by the the ExcelMLRenderer.RowFormatting event.
    /// </summary>
    public class ExcelRowFormattingEventArgs : System.EventArgs
    {
        /// <summary>
        /// Both references are set once in the constructor. A handler formats the row by changing
        /// ExcelRowElement itself.
        /// </summary>
        private GridViewRowInfo gridViewRowInfo;
        private RowElement excelRowElement;

        /// <summary>
        /// Gets a reference to the currently formatted GridViewRowInfo instance.
        /// </summary>
        public GridViewRowInfo GridViewRowInfo
        {
            get
            {
                return this.gridViewRowInfo;
            }
        }

        /// <summary>
        /// Gets the HTML element that will be rendered with information about formatting of the HTML table row when the grid is exported to MS Excel via HTML with our Telerik.WinControls.UI.Export.ExcelMLRenderer component.
        /// </summary>
        public RowElement ExcelRowElement
        {
            get
            {
                return this.excelRowElement;
            }
        }

        /// <summary>
        /// Custom ctor.
        /// </summary>
        public ExcelRowFormattingEventArgs(
            GridViewRowInfo gridViewRowInfo,
            RowElement excelRowElement)
        {
            this.gridViewRowInfo = gridViewRowInfo;
            this.excelRowElement = excelRowElement;
        }
    }
}
