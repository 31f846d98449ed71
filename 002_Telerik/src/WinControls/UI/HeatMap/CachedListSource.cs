/*
 * Puts a lazily filled grid of values in front of ListSource: GetValue asks the base source once
 * per cell and answers from the grid afterwards. Handlers on the row and column change events
 * insert, remove or clear grid entries so positions keep lining up with the source. A cell change
 * refreshes the stored value and raises this class's ValueChanged with the previous value.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// This class implements caching mechanism for <see cref="ListSource"/>.
    /// </summary>
    internal class CachedListSource : ListSource
    {
        #region fields
        /// <summary>
        /// Indexed [row][column], where null means not fetched yet. The handlers keep RowsCount
        /// lists of ColumnsCount entries each, which GetValue and the change handlers index without
        /// bounds checks.
        /// </summary>
        private List<List<double?>> cachedValues;
        #endregion fields

        public CachedListSource()
        {
            // No items source yet, so the RowsCount by ColumnsCount cache starts empty; the
            // handlers keep it in step with the source from here on.
            this.cachedValues = new List<List<double?>>();
            this.ColumnsChanged += this.OnColumnsChanged;
            this.RowsChanged += this.OnRowsChanged;
            // base.ValueChanged is named because the event declared below hides the inherited one;
            // this handler listens to the source and re-raises through the new event.
            base.ValueChanged += this.OnCellValueChanged;
        }

        #region events
        public event EventHandler<CachedValueChangedEventArgs> ValueChanged;
        #endregion events
        #region methods

        /// <summary>
        /// The first call for a cell stores the base value, and later calls return it until a
        /// change handler clears or refreshes that cell. A NaN is stored as a non-null value, so it
        /// is cached too.
        /// </summary>
        public override double GetValue(int rowIndex, int columnIndex)
        {
            if (cachedValues[rowIndex][columnIndex] == null)
            {
                cachedValues[rowIndex][columnIndex] = base.GetValue(rowIndex, columnIndex);
            }
            return cachedValues[rowIndex][columnIndex].Value;
        }
        #endregion methods

        #region private methods

        /// <summary>
        /// Used for a Reset of rows or columns: rebuilds the whole grid at the current size with
        /// every cell unfetched.
        /// </summary>
        private void ResetCachedValues()
        {
            this.cachedValues.Clear();
            for (int rowIndex = 0; rowIndex < this.RowsCount; rowIndex++)
            {
                var valueRow = this.CreateEmptyRow();
                this.cachedValues.Add(valueRow);
            }
        }

        private List<double?> CreateEmptyRow()
        {
            List<double?> valueRow = new List<double?>();
            for (int columnIndex = 0; columnIndex < this.ColumnsCount; columnIndex++)
            {
                valueRow.Add(null);
            }
            return valueRow;
        }

        private void OnColumnsChanged(object sender, TableChangedEventArgs e)
        {
            switch (e.Action)
            {
                // Inserting at the same StartIndex repeatedly is enough because every new entry is
                // null. Example: row [a,b,c] with StartIndex 1 and count 2 gives
                // [a,null,null,b,c].
                case NotifyCollectionChangedAction.Add:
                    for (int rowIndex = 0; rowIndex < this.RowsCount; rowIndex++)
                    {
                        for (int columnIndex = 0; columnIndex < e.AffectedElementsCount; columnIndex++)
                        {
                            this.cachedValues[rowIndex].Insert(e.StartIndex, null);
                        }
                    }
                    return;
                // Each RemoveAt shifts the next column into StartIndex, so removing there count
                // times drops the block StartIndex..StartIndex+count-1.
                case NotifyCollectionChangedAction.Remove:
                    for (int rowIndex = 0; rowIndex < this.RowsCount; rowIndex++)
                    {
                        for (int columnIndex = 0; columnIndex < e.AffectedElementsCount; columnIndex++)
                        {
                            this.cachedValues[rowIndex].RemoveAt(e.StartIndex);
                        }
                    }
                    return;
                // Only the column at StartIndex is cleared in each row; its next GetValue re-reads
                // the base source.
                case NotifyCollectionChangedAction.Replace:
                    for (int rowIndex = 0; rowIndex < this.RowsCount; rowIndex++)
                    {
                        this.cachedValues[rowIndex][e.StartIndex] = null;
                    }
                    return;
                case NotifyCollectionChangedAction.Reset:
                    this.ResetCachedValues();
                    return;
            }
        }

        /// <summary>
        /// Same scheme as the column handler, with one whole row list per affected row; Move and
        /// other actions leave the grid unchanged.
        /// </summary>
        private void OnRowsChanged(object sender, TableChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    for (int rowIndex = 0; rowIndex < e.AffectedElementsCount; rowIndex++)
                    {
                        List<double?> valueRow = this.CreateEmptyRow();
                        this.cachedValues.Insert(e.StartIndex, valueRow);
                    }
                    return;
                case NotifyCollectionChangedAction.Remove:
                    for (int rowIndex = 0; rowIndex < e.AffectedElementsCount; rowIndex++)
                    {
                        this.cachedValues.RemoveAt(e.StartIndex);
                    }
                    return;
                case NotifyCollectionChangedAction.Replace:
                    this.cachedValues[e.StartIndex] = this.CreateEmptyRow();
                    return;
                case NotifyCollectionChangedAction.Reset:
                    this.ResetCachedValues();
                    return;
            }
        }

        private void OnCellValueChanged(object sender, ValueChangedEventArgs e)
        {
            // oldValue stays null when the cell was never read, and the event then reports NaN as
            // the old value.
            var oldValue = this.cachedValues[e.RowIndex][e.ColumnIndex];
            this.cachedValues[e.RowIndex][e.ColumnIndex] = base.GetValue(e.RowIndex, e.ColumnIndex);

            var handler = this.ValueChanged;
            if (handler == null)
            {
                return;
            }

            handler(
                this,
                new CachedValueChangedEventArgs(
                    e.RowIndex,
                    e.ColumnIndex,
                    e.NewValue,
                    oldValue == null ? double.NaN : oldValue.Value));
        }
        #endregion private methods
    }
}
