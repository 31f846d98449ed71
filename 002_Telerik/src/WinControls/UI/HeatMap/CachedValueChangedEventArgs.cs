namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// It is handled by UI components that are visualizing instances of type <see cref="CachedListSource"/>.
    /// </summary>
    internal class CachedValueChangedEventArgs : ValueChangedEventArgs
    {
        #region public fields
        public readonly double OldValue;
        #endregion public fields
        #region constructors
        /// <summary>
        /// OldValue is NaN when the cell had not been cached before the change.
        /// </summary>
        public CachedValueChangedEventArgs(int rowIndex, int columnIndex, double newValue, double oldValue)
            : base(rowIndex, columnIndex, newValue)
        {
            this.OldValue = oldValue;
        }
        #endregion constructors
    }
}
