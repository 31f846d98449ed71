using System;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// It is handled by UI components that are visualizing instances of type <see cref="HeatMapSource"/>.
    /// </summary>
    internal class ValueChangedEventArgs : EventArgs
    {
        #region public fields
        /// <summary>
        /// Row and column are grid indices; NewValue may be NaN for an empty cell.
        /// </summary>
        public readonly int RowIndex;
        public readonly int ColumnIndex;
        public readonly double NewValue;
        #endregion public fields
        #region constructors
        /// <summary>
        /// Carries the grid position of a cell and its new value.
        /// </summary>
        public ValueChangedEventArgs(int rowIndex, int columnIndex, double newValue)
        {
            this.RowIndex = rowIndex;
            this.ColumnIndex = columnIndex;
            this.NewValue = newValue;
        }
        #endregion constructors
    }
}
