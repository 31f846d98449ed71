using System;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// It is handled by UI components that are visualizing instances of type <see cref="CachedListSource"/>.
    /// </summary>
    internal class ColorChangedEventArgs : EventArgs
    {

        #region public fields
        /// <summary>
        /// The row index of the cell that changed.
        /// </summary>
        public readonly int RowIndex;

        /// <summary>
        /// The column index of the cell that changed.
        /// </summary>
        public readonly int ColumnIndex;

        /// <summary>
        /// The new color of the cell.
        /// </summary>
        public readonly int NewColor;
        #endregion public fields
        #region constructors
        /// <summary>
        /// Holds one cell's position and its new color.
        /// </summary>
        public ColorChangedEventArgs(int rowIndex, int columnIndex, int newColor)
        {
            this.RowIndex = rowIndex;
            this.ColumnIndex = columnIndex;
            // NewColor is stored as a plain int, in whatever encoding the sender chose.
            this.NewColor = newColor;
        }
        #endregion constructors
    }
}
