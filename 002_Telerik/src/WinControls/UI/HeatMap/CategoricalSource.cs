/*
 * Turns a flat collection of categorical heat map items into a grid: distinct row categories
 * become rows, distinct column categories become columns, and each cell holds the item whose two
 * categories match. Setting ItemsSource builds a projected view over the collection, passes it the
 * three member names and subscribes to its change events. Structural changes rebuild the
 * categories, the lookup table and Minimum/Maximum, then raise Reset. A pure value change only
 * recomputes Minimum/Maximum and raises ValueChanged with the cell's row and column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI.HeatMap
{
    internal class CategoricalSource : IHeatMapSource, IDisposable
    {
        /// <summary>
        /// The object used to represent a null category.
        /// </summary>
        private static object nullCategoryObject = new object();

        #region fields
        /// <summary>
        /// Gets or sets the name of the property, which will be observed for every object in the <see cref="ItemsSource"/>, 
        /// to group the rows.
        /// </summary>
        private string rowGroupMember;

        /// <summary>
        // Gets or sets the name of the property, which will be observed for every object in the <see cref="ItemsSource"/>, 
        // to group the columns.
        /// </summary>
        private string columnGroupMember;

        /// <summary>
        /// Gets or sets the name of the property, which will be observed for every object in the <see cref="ItemsSource"/>, 
        /// to extract the values from.
        /// </summary>
        private string valueMember;
        /// <summary>
        /// Exists only while ItemsSource is non-null; the member setters store their value and
        /// forward it here only when the view exists.
        /// </summary>
        private CategoricalHeatMapProjectedView projectedView;
        private HeatMapDataItemCollection itemsSource;
        /// <summary>
        /// Hold the raw categories, null included. Both are null while there is no projected view,
        /// which RowsCount and ColumnsCount report as 0.
        /// </summary>
        private List<object> rowCategories;
        private List<object> columnCategories;
        /// <summary>
        /// Set while a member name is pushed to the projected view, so the view's events are
        /// ignored until the rebuild is done; a single Reset follows.
        /// </summary>
        private bool suppressNotifications;
        /// <summary>
        /// Both stay at positive and negative infinity when there are no items or every value is
        /// NaN.
        /// </summary>
        private double minimum;
        private double maximum;

        /// <summary>
        /// A dictionary reference used to retrieve a <see cref="CategoricalHeatMapItem"/> for given row category and column category.
        /// </summary>
        private Dictionary<object, Dictionary<object, CategoricalHeatMapItem>> rowColumnCategoryToHeatMapItem;
        #endregion fields
        #region events
        /// <summary>
        /// Reset follows every rebuild of categories and bounds; ValueChanged follows a single
        /// item's value change and carries its row and column index.
        /// </summary>
        public event EventHandler Reset;
        public event EventHandler<ValueChangedEventArgs> ValueChanged;
        #endregion events 
        #region properties

        /// <summary>
        /// Gets or sets the name of the property, which will be observed for every object in the <see cref="ItemsSource"/>, 
        /// to group the rows.
        /// </summary>
        public string RowGroupMember
        {
            get { return this.rowGroupMember; }
            set
            {
                // Without a projected view the name is only stored; the ItemsSource setter hands
                // it over once a collection is assigned.
                if (this.rowGroupMember != value)
                {
                    this.rowGroupMember = value;
                    if (this.projectedView != null)
                    {
                        this.suppressNotifications = true;
                        this.projectedView.RowGroupMember = this.rowGroupMember;
                        this.UpdateRowAndColumnCategories();
                        this.UpdateMinAndMax();
                        this.suppressNotifications = false;
                        this.RaiseReset();
                    }
                }
            }
        }

        /// <summary>
        // Gets or sets the name of the property, which will be observed for every object in the <see cref="ItemsSource"/>, 
        // to group the columns.
        /// </summary>
        public string ColumnGroupMember
        {
            get { return this.columnGroupMember; }
            set 
            {
                if (this.columnGroupMember == value)
                {
                    return; 
                }

                this.columnGroupMember = value;
                if (this.projectedView != null)
                {
                    // Same sequence as RowGroupMember. The flag has to be cleared before
                    // RaiseReset, or later changes reported by the view would keep being ignored.
                    this.suppressNotifications = true;
                    this.projectedView.ColumnGroupMember = this.columnGroupMember;
                    this.UpdateRowAndColumnCategories();
                    this.UpdateMinAndMax();
                    this.suppressNotifications = false;
                    this.RaiseReset();
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the property, which will be observed for every object in the <see cref="ItemsSource"/>, 
        /// to extract the values from.
        /// </summary>
        public string ValueMember
        {
            get
            {
                return this.valueMember;
            }
            set
            {
                if (this.valueMember == value)
                {
                    return;
                }
                this.valueMember = value;
                if (this.projectedView != null)
                {
                    this.suppressNotifications = true;
                    this.projectedView.ValueMember = this.valueMember;
                    this.UpdateRowAndColumnCategories();
                    this.UpdateMinAndMax();
                    this.suppressNotifications = false;
                    this.RaiseReset();
                }
            }
        }

        public int RowsCount
        {
            get 
            {
                if (this.rowCategories == null)
                {
                    return 0;
                }
                return this.rowCategories.Count; 
            }
        }

        public int ColumnsCount
        {
            get
            {
                if (this.columnCategories == null)
                {
                    return 0;
                }
                return this.columnCategories.Count;
            }
        }

        public HeatMapDataItemCollection ItemsSource
        {
            get { return this.itemsSource; }
            set
            {
                if (this.itemsSource == value)
                {
                    return;
                }
                // Disposing first detaches the old view's handlers. If a view existed, this
                // already raises one Reset with empty categories, and another follows below.
                this.DisposeProjectedView();
                this.itemsSource = value;

                if (this.itemsSource != null)
                {
                    this.projectedView = new CategoricalHeatMapProjectedView(this.itemsSource);
                    // Member names are assigned before the handlers are attached, so anything the
                    // view raises while taking them reaches no handler here.
                    this.projectedView.RowGroupMember = this.RowGroupMember;
                    this.projectedView.ColumnGroupMember = this.ColumnGroupMember;
                    this.projectedView.ValueMember = this.ValueMember;
                    this.projectedView.RowCategoryChanged += ProjectedView_RowCategoryChanged;
                    this.projectedView.ColumnCategoryChanged += ProjectedView_ColumnCategoryChanged;
                    this.projectedView.ValueChanged += ProjectedView_ValueChanged;
                    // Listens to the view's Items collection, so added or removed items rebuild
                    // the grid.
                    this.projectedView.Items.CollectionChanged += this.ProjectedView_CollectionChanged;
                }

                // With a null source these leave zero rows and columns, Minimum at positive
                // infinity and Maximum at negative infinity.
                this.UpdateRowAndColumnCategories();
                this.UpdateMinAndMax();
                this.RaiseReset();
            }
        }

        public double Minimum
        {
            get { return this.minimum; }
        }

        public double Maximum
        {
            get { return this.maximum; }
        }
        #endregion properties
        #region public methods

        /// <summary>
        /// Returns NaN for a row and column pair that has no item. Example: items (A,X,1), (A,Y,2)
        /// and (B,X,3) give rows [A,B] and columns [X,Y]; cell (1,1) is (B,Y) and yields NaN.
        /// </summary>
        public double GetValue(int rowIndex, int columnIndex)
        {
            var item = this.GetHeatMapItem(rowIndex, columnIndex);
            if (item == null)
            {
                return double.NaN;
            }
            return item.Value;
        }

        public HeatMapDataItem GetDataItem(int rowIndex, int columnIndex)
        {
            // Same lookup as GetValue, but returns null instead of NaN when no item sits at the
            // cell.
            var item = this.GetHeatMapItem(rowIndex, columnIndex);
            if (item == null)
            {
                return null;
            }
            return item;
        }

        /// <summary>
        /// Indexes the category list directly, so it needs an items source and an index below
        /// RowsCount; the column variant needs one below ColumnsCount.
        /// </summary>
        public object GetRowCategory(int rowIndex)
        {
            return this.rowCategories[rowIndex];
        }

        public object GetColumnCategory(int columnIndex)
        {
            return this.columnCategories[columnIndex];
        }

        /// <summary>
        /// Explicit implementation, so it is reached only through an IDisposable reference.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.DisposeProjectedView();
        }
        #endregion public methods
        #region private methods

        /// <summary>
        /// Dictionary keys cannot be null, so a null category is swapped for the shared sentinel
        /// object; the category lists keep the raw null.
        /// </summary>
        private static object GetSafeCategory(object category)
        {
            if (category == null)
            {
                return nullCategoryObject;
            }

            return category;
        }

        private void DisposeProjectedView()
        {
            if (this.projectedView != null)
            {
                this.projectedView.RowCategoryChanged -= ProjectedView_RowCategoryChanged;
                this.projectedView.ColumnCategoryChanged -= ProjectedView_ColumnCategoryChanged;
                this.projectedView.ValueChanged -= ProjectedView_ValueChanged;
                this.projectedView.Items.CollectionChanged -= ProjectedView_CollectionChanged;
                this.projectedView.Dispose();
                this.projectedView = null;

                // With the view gone, the rebuild clears categories and bounds, and Reset tells
                // listeners the grid is now empty.
                this.UpdateRowAndColumnCategories();
                this.UpdateMinAndMax();
                this.RaiseReset();
            }
        }

        private void ProjectedView_ValueChanged(object sender, CategoricalHeatMapItemChangedEventArgs e)
        {
            if (this.suppressNotifications)
            {
                return;
            }
            // List.IndexOf compares with Equals and matches null to null, so the raw categories
            // are used here, not the sentinel. A value change moves no item, so categories are not
            // rebuilt.
            var rowIndex = this.rowCategories.IndexOf(e.Item.RowCategory);
            var columnIndex = this.columnCategories.IndexOf(e.Item.ColumnCategory);
            var newValue = e.Item.Value;
            this.UpdateMinAndMax();
            this.RaiseValueChanged(rowIndex, columnIndex, newValue);
        }

        private void ProjectedView_ColumnCategoryChanged(object sender, CategoricalHeatMapItemChangedEventArgs e)
        {
            if (this.suppressNotifications)
            {
                return;
            }
            // A changed category can add or remove a row or column, so the whole grid is rebuilt
            // instead of raising ValueChanged.
            this.UpdateRowAndColumnCategories();
            this.UpdateMinAndMax();
            this.RaiseReset();
        }

        private void ProjectedView_RowCategoryChanged(object sender, CategoricalHeatMapItemChangedEventArgs e)
        {
            if (this.suppressNotifications)
            {
                return;
            }
            this.UpdateRowAndColumnCategories();
            this.UpdateMinAndMax();
            this.RaiseReset();
        }

        private void ProjectedView_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.suppressNotifications)
            {
                return;
            }
            this.UpdateRowAndColumnCategories();
            this.UpdateMinAndMax();
            this.RaiseReset();
        }

        private void RaiseReset()
        {
            var handler = this.Reset;
            if (handler == null)
            {
                return;
            }
            handler(this, EventArgs.Empty);
        }

        private void RaiseValueChanged(int rowIndex, int columnIndex, double newValue)
        {
            var handler = this.ValueChanged;
            if (handler == null)
            {
                return;
            }
            handler(this, new ValueChangedEventArgs(rowIndex, columnIndex, newValue));
        }

        private void UpdateRowAndColumnCategories()
        {
            // Clearing first means all three stay null when there is no view.
            this.rowCategories = null;
            this.columnCategories = null;
            this.rowColumnCategoryToHeatMapItem = null;

            if (this.projectedView != null)
            {
                // Distinct uses default equality on the categories. Example: row categories A, A,
                // B and null give three rows: A, B and null.
                this.rowCategories =
                    this.projectedView.Items.Select(hmItem => 
                    { 
                        return ((hmItem as CategoricalHeatMapItem)).RowCategory; 
                    }
                    ).Distinct().ToList();

                this.columnCategories =
                    this.projectedView.Items.Select(hmItem => 
                    { 
                        return ((hmItem as CategoricalHeatMapItem)).ColumnCategory; 
                    }
                    ).Distinct().ToList();
                
                this.rowColumnCategoryToHeatMapItem = new Dictionary<object, Dictionary<object, CategoricalHeatMapItem>>();
                // When two items share a row and column category, the later one in Items
                // overwrites the earlier one in the lookup.
                foreach (CategoricalHeatMapItem item in this.projectedView.Items)
                {
                    var rowCategory = GetSafeCategory(item.RowCategory);
                    if (!this.rowColumnCategoryToHeatMapItem.ContainsKey(rowCategory))
                    { 
                        this.rowColumnCategoryToHeatMapItem[rowCategory] = new Dictionary<object, CategoricalHeatMapItem>();
                    }

                    var columnCategory = GetSafeCategory(item.ColumnCategory);
                    this.rowColumnCategoryToHeatMapItem[rowCategory][columnCategory] = item;
                }
            }
        }

        /// <summary>
        /// NaN values are skipped because Math.Min and Math.Max would return NaN for them. Example:
        /// values 3, NaN and 7 give Minimum 3 and Maximum 7.
        /// </summary>
        private void UpdateMinAndMax()
        {
            this.minimum = double.PositiveInfinity;
            this.maximum = double.NegativeInfinity;

            if (this.projectedView != null)
            {
                foreach (CategoricalHeatMapItem item in this.projectedView.Items)
                {
                    if (double.IsNaN(item.Value))
                    {
                        continue; 
                    }
                    this.minimum = Math.Min(this.minimum, item.Value);
                    this.maximum = Math.Max(this.maximum, item.Value);
                }
            }
        }

        /// <summary>
        /// Maps both indices to categories through the sentinel and looks them up in two steps,
        /// returning null when either level has no entry.
        /// </summary>
        private CategoricalHeatMapItem GetHeatMapItem(int rowIndex, int columnIndex)
        {
            var rowCategory = GetSafeCategory(this.rowCategories[rowIndex]);
            var columnCategory = GetSafeCategory(this.columnCategories[columnIndex]);

            if (!this.rowColumnCategoryToHeatMapItem.ContainsKey(rowCategory))
            {
                return null; 
            }
            if (!this.rowColumnCategoryToHeatMapItem[rowCategory].ContainsKey(columnCategory))
            {
                return null; 
            }

            CategoricalHeatMapItem valueOutput = this.rowColumnCategoryToHeatMapItem[rowCategory][columnCategory];
            return valueOutput;
        }
        #endregion private methods

    }
}
