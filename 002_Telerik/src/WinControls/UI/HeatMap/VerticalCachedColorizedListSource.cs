/*
 * Presents a HorizontalCachedColorizedListSource transposed, with its rows as columns here and its
 * columns as rows here. Value, color and data-item lookups swap the two indexes before delegating,
 * and the two counts are exchanged. The inner RowsChanged and ColumnsChanged are raised again as
 * ColumnsChanged and RowsChanged, and ColorChanged arguments are swapped as well. ItemsSource,
 * HeaderMember and the value-member and colorizer edits go to the inner source unchanged.
 */
using System;
using Telerik.WinControls.Drawing;

namespace Telerik.WinControls.UI.HeatMap
{
    // acts as the rotated version of HorizontalCachedColorizedListSource
    // all indices are swapped in this version

    internal class VerticalCachedColorizedListSource : IHeatMapMemberSource, IHeatMapSource, IDisposable
    {
        #region Fields
        /// <summary>
        /// Created and subscribed once in the constructor and never replaced, so the four
        /// forwarding handlers stay attached for the object's lifetime.
        /// </summary>
        private HorizontalCachedColorizedListSource horizontalSource;

        public VerticalCachedColorizedListSource()
        {
            this.horizontalSource = new HorizontalCachedColorizedListSource();
            this.horizontalSource.RowsChanged += this.HorizontalSource_RowsChanged;
            this.horizontalSource.ColumnsChanged += this.HorizontalSource_ColumnsChanged;
            this.horizontalSource.ColorChanged += this.HorizontalSource_ColorChanged;
            this.horizontalSource.HeaderChanged += this.HorizontalSource_HeaderChanged;
        }
        #endregion

        #region Events

        public event EventHandler<TableChangedEventArgs> RowsChanged;
        public event EventHandler<TableChangedEventArgs> ColumnsChanged;
        public event EventHandler<ColorChangedEventArgs> ColorChanged;
        public event EventHandler<HeaderChangedEventArgs> HeaderChanged;

        #endregion


        internal HorizontalCachedColorizedListSource HorizontalSource
        {
            get
            {
                return this.horizontalSource;
            }
        }

        /// <summary>
        /// Example: an inner source of 10 rows and 3 columns appears here as 3 rows and 10 columns.
        /// </summary>
        public int RowsCount { get { return this.horizontalSource.ColumnsCount; } }

        public int ColumnsCount { get { return this.horizontalSource.RowsCount; } }

        public HeatMapDataItemCollection ItemsSource { get { return this.horizontalSource.ItemsSource; } set { this.horizontalSource.ItemsSource = value; } }

        public string HeaderMember { get { return this.horizontalSource.HeaderMember; } set { this.horizontalSource.HeaderMember = value; } }

        public double GetValue(int rowIndex, int columnIndex)
        {
            // swap indices, since the ColumnHeatMapView uses this source
            // but it actually should use rows

            return this.horizontalSource.GetValue(columnIndex, rowIndex);
        }

        public HeatMapDataItem GetDataItem(int rowIndex, int columnIndex)
        {
            return this.horizontalSource.GetDataItem(columnIndex, rowIndex);
        }

        /// <summary>
        /// Called with (2, 7), this reads inner cell (7, 2); GetValue and GetDataItem swap in the
        /// same way.
        /// </summary>
        public int GetColor(int rowIndex, int columnIndex)
        {
            return this.horizontalSource.GetColor(columnIndex, rowIndex);
        }

        /// <summary>
        /// Column headers here are the inner row headers, looked up with the same index.
        /// </summary>
        public object GetColumnHeader(int index)
        {
            return this.horizontalSource.GetRowHeader(index);
        }

        public void Dispose()
        {
            this.horizontalSource.Dispose();
        }

        public void InsertValueMemberAndColorizer(int index, string valueMember, HeatMapColorizer colorizer)
        {
            this.horizontalSource.InsertValueMemberAndColorizer(index, valueMember, colorizer);
        }

        public void RemoveValueMemberAndColorizer(int index)
        {
            this.horizontalSource.RemoveValueMemberAndColorizer(index);
        }

        public void ReplaceValueMemberAndColorizer(int index, string valueMember, HeatMapColorizer colorizer)
        {
            this.horizontalSource.ReplaceValueMemberAndColorizer(index, valueMember, colorizer);
        }

        public void AddValueMemberAndColorizer(string valueMember, HeatMapColorizer colorizer)
        {
            this.horizontalSource.AddValueMemberAndColorizer(valueMember, colorizer);
        }

        private void HorizontalSource_RowsChanged(object sender, TableChangedEventArgs e)
        {
            // rows become columns, and vice-versa
            // so we raise the other event type

            var handler = this.ColumnsChanged;
            // Action, start index and count carry over unchanged, because an inner row position is
            // the same number as a column position here.
            if (handler != null)
            {
                handler(this, new TableChangedEventArgs(e.Action, e.StartIndex, e.AffectedElementsCount));
            }
        }

        private void HorizontalSource_ColumnsChanged(object sender, TableChangedEventArgs e)
        {
            var handler = this.RowsChanged;
            if (handler != null)
            {
                handler(this, new TableChangedEventArgs(e.Action, e.StartIndex, e.AffectedElementsCount));
            }
        }

        /// <summary>
        /// The event is rebuilt with row and column swapped, so inner cell (7, 2) is reported as
        /// (2, 7).
        /// </summary>
        private void HorizontalSource_ColorChanged(object sender, ColorChangedEventArgs e)
        {
            var handler = this.ColorChanged;
            if (handler != null)
            {
                handler(this, new ColorChangedEventArgs(e.ColumnIndex, e.RowIndex, e.NewColor));
            }
        }

        /// <summary>
        /// The index is passed on unchanged; since inner row headers serve as column headers here,
        /// it names a column of this source.
        /// </summary>
        private void HorizontalSource_HeaderChanged(object sender, HeaderChangedEventArgs e)
        {
            var handler = this.HeaderChanged;
            if (handler != null)
            {
                handler(this, new HeaderChangedEventArgs(e.Index));
            }
        }
    }
}
