/*
 * Presents a HeatMapDataItemCollection as a table. Each item of a HeatMapProjectedView is a row,
 * and each entry of an observable list of value paths is a column, so a path listed twice gives
 * two columns. A dictionary maps every path to all the column indexes where it appears. The
 * dictionary is updated on Add, Remove, Replace and Reset of the path list, so that a value change
 * on one item can be reported once for each column that shows that path. The projected view gets
 * only the distinct set of paths and is recreated whenever ItemsSource changes. Changes from the
 * view and from the path list are raised again as RowsChanged, ColumnsChanged, ValueChanged and
 * HeaderChanged.
 */
using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// Adapts the HeatMapDataItemCollection to the ITableSource interface
    /// </summary>
    internal class ListSource : ITableSource, IDisposable
    {
        #region Fields

        /// <summary>
        /// Copied to the projected view on every change and whenever a new view is created, so it
        /// may be set either before or after ItemsSource.
        /// </summary>
        private string headerMember;

        private ObservableCollection<string> valuePaths;

        /// <summary>
        /// Maps each path to every column it occupies; for paths ["A","B","A"] it holds A -&gt; {0,
        /// 2} and B -&gt; {1}.
        /// </summary>
        private Dictionary<string, List<int>> valuePathToColumnIndex;

        private HeatMapDataItemCollection itemsSource;

        /// <summary>
        /// Null until a non-null ItemsSource is assigned, and null again after Dispose; GetValue
        /// and the handlers below index into it, so they require it to be set.
        /// </summary>
        private HeatMapProjectedView projectedView;

        #endregion


        /// <summary>
        /// Starts with an empty path list, so ColumnsCount is 0 and the index dictionary exists but
        /// is empty; the ColumnsChanged raised here has no subscribers yet.
        /// </summary>
        public ListSource()
        {
            this.SetValuePaths(new ObservableCollection<string>());
        }

        public virtual event EventHandler<ValueChangedEventArgs> ValueChanged;

        public event EventHandler<HeaderChangedEventArgs> HeaderChanged;


        public string HeaderMember
        {
            get { return this.headerMember; }
            set
            {
                if (this.headerMember != value)
                {
                    this.headerMember = value;

                    if (this.projectedView != null)
                    {
                        this.projectedView.HeaderMember = this.headerMember;
                    }
                }
            }
        }

        public HeatMapDataItemCollection ItemsSource
        {
            get { return this.itemsSource; }
            set
            {
                // recreate the projected view from scracth
                if (this.itemsSource != value)
                {
                    // unsubscribe from old projected view
                    if (this.projectedView != null)
                    {
                        this.projectedView.HeatMapDataItemValueChanged -= this.ProjectedView_ValueChanged;
                        this.projectedView.HeatMapDataItemHeaderChanged -= this.ProjectedView_HeaderChanged;
                        this.projectedView.Items.CollectionChanged -= this.ProjectedView_CollectionChanged;
                        this.projectedView.Dispose();
                    }


                    this.itemsSource = value;
                    this.projectedView = null;

                    // if the items source is not null, create a new projected view
                    if (this.itemsSource != null)
                    {
                        this.projectedView = new HeatMapProjectedView(this.itemsSource);

                        // subscribe to new projected view
                        this.projectedView.HeatMapDataItemValueChanged += this.ProjectedView_ValueChanged;
                        this.projectedView.HeatMapDataItemHeaderChanged += this.ProjectedView_HeaderChanged;
                        this.projectedView.Items.CollectionChanged += this.ProjectedView_CollectionChanged;

                        // copy properties
                        this.projectedView.HeaderMember = this.headerMember;
                        if (this.valuePaths != null)
                        {
                            // The view takes a HashSet, so duplicate paths reach it only once; how
                            // many columns a path has is tracked only in valuePaths and the
                            // dictionary.
                            this.projectedView.SetValuePaths(new HashSet<string>(this.valuePaths));
                        }
                    }

                    // The rows Reset is raised for any new reference, null included, with start
                    // and count 0, telling listeners to rebuild all rows.
                    this.RaiseRowsChanged(NotifyCollectionChangedAction.Reset, 0, 0);
                }
            }
        }

        public int RowsCount
        {
            // Rows follow the projected view's item count and drop to 0 when there is no view.
            get { return this.projectedView == null ? 0 : this.projectedView.Items.Count; }
        }

        public int ColumnsCount
        {
            // Duplicates count as separate columns: paths ["A","A"] give 2.
            get { return this.valuePaths == null ? 0 : this.valuePaths.Count; }
        }

        /// <summary>
        /// Gets the real (non-projected) list of value paths that are currently used for projecting the List
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<string> GetValuePaths()
        {
            return this.valuePaths;
        }

        /// <summary>
        /// Sets the new value paths to be used for projecting the source
        /// </summary>
        /// <param name="newValuePaths"></param>
        public void SetValuePaths(ObservableCollection<string> newValuePaths)
        {
            // A new list reference rebuilds the dictionary from scratch: for ["A","B","A"] the
            // loop records A:0, B:1, A:2, giving A -> {0, 2}. The same instance does nothing. A
            // null list leaves the dictionary null and the view's paths unchanged, but a columns
            // Reset is still raised.
            if (this.valuePaths != newValuePaths)
            {
                // unsubscribe from old value paths
                if (this.valuePaths != null)
                {
                    this.valuePaths.CollectionChanged -= this.ValuePaths_CollectionChanged;
                }

                this.valuePaths = newValuePaths;
                this.valuePathToColumnIndex = null;

                // if new value paths are not null, update value path to columns index and subscribe to new value paths
                if (this.valuePaths != null)
                {
                    this.valuePathToColumnIndex = new Dictionary<string, List<int>>();
                    for (int i = 0; i < this.valuePaths.Count; i++)
                    {
                        var valuePath = this.valuePaths[i];

                        if (!this.valuePathToColumnIndex.ContainsKey(valuePath))
                        {
                            this.valuePathToColumnIndex[valuePath] = new List<int>();
                        }

                        this.valuePathToColumnIndex[valuePath].Add(i);
                    }
                }

                if (this.valuePaths != null)
                {
                    this.valuePaths.CollectionChanged += this.ValuePaths_CollectionChanged;
                }

                // if the projected view exists and the new value paths are not null, set them
                if (this.projectedView != null && this.valuePaths != null)
                {
                    this.projectedView.SetValuePaths(new HashSet<string>(this.valuePaths));
                }

                this.RaiseColumnsChanged(NotifyCollectionChangedAction.Reset, -1, -1);
            }
        }

        public virtual double GetValue(int rowIndex, int columnIndex)
        {
            // The column resolves to its path and the row's item is asked for that path as a
            // double, so two columns with the same path return the same number. Both indexes must
            // be in range and ItemsSource must be set.
            var valuePath = this.valuePaths[columnIndex];
            var item = this.projectedView.Items[rowIndex] as HeatMapItem;
            double value = item.GetDoubleValue(valuePath);
            return value;
        }

        /// <summary>
        /// The column index is not used, because all columns of a row share one data item; without
        /// a projected view this throws instead of returning null.
        /// </summary>
        public HeatMapDataItem GetDataItem(int rowIndex, int columnIndex)
        {
            if (this.projectedView == null)
            {
                throw new InvalidOperationException("An ItemsSource was not set and there are no data items. Make sure the ItemsSource is not null.");
            }

            return this.projectedView.Items[rowIndex];
        }

        public object GetRowHeader(int index)
        {
            if (this.projectedView == null)
            {
                throw new InvalidOperationException("An ItemsSource was not set and there are no row headers. Make sure the ItemsSource is not null.");
            }

            var item = this.projectedView.Items[index] as HeatMapItem;
            return item.Header;
        }

        #region Events

        /// <summary>
        /// Compares the sets without regard to order: equal counts plus every old path present in
        /// the new set means both hold the same strings, since a set has no duplicates.
        /// </summary>
        private static bool HashSetsContainSameStrings(HashSet<string> oldValuePathsSet, HashSet<string> newValuePathsSet)
        {
            if (oldValuePathsSet.Count != newValuePathsSet.Count)
            {
                return false;
            }

            foreach (var valuePath in oldValuePathsSet)
            {
                if (!newValuePathsSet.Contains(valuePath))
                {
                    return false;
                }
            }

            return true;
        }

        private void RaiseValueChanged(int rowIndex, int columnIndex, double newValue)
        {
            // The handler is read into a local before the null check, so a subscriber removed
            // between the check and the call cannot cause a null invocation; the other raisers
            // follow the same pattern.
            var handler = this.ValueChanged;
            if (handler != null)
            {
                handler(this, new ValueChangedEventArgs(rowIndex, columnIndex, newValue));
            }
        }

        private void RaiseHeaderChanged(int rowIndex)
        {
            var handler = HeaderChanged;
            if (handler != null)
            {
                handler(this, new HeaderChangedEventArgs(rowIndex));
            }
        }

        public event EventHandler<TableChangedEventArgs> RowsChanged;

        private void RaiseRowsChanged(NotifyCollectionChangedAction action, int startIndex, int affectedElementsCount)
        {
            var handler = RowsChanged;
            if (handler != null)
            {
                handler(this, new TableChangedEventArgs(action, startIndex, affectedElementsCount));
            }
        }

        public event EventHandler<TableChangedEventArgs> ColumnsChanged;

        private void RaiseColumnsChanged(NotifyCollectionChangedAction action, int startIndex, int affectedElementsCount)
        {
            var handler = ColumnsChanged;
            if (handler != null)
            {
                handler(this, new TableChangedEventArgs(action, startIndex, affectedElementsCount));
            }
        }

        /// <summary>
        /// A change to one path of an item is sent to every column that shows that path. With A
        /// -&gt; {0, 2}, a change to A in row 5 raises ValueChanged for (5, 0) and (5, 2), each
        /// with the value read again from the item.
        /// </summary>
        private void ProjectedView_ValueChanged(object sender, HeatMapItemValueChangedEventArgs e)
        {
            var item = this.projectedView.Items[e.Index] as HeatMapItem;
            double newValue = item.GetDoubleValue(e.ValueMember);

            // get the column indexes of the value - can be more than one because of the projection
            var columnIndexes = this.valuePathToColumnIndex[e.ValueMember];

            // raise event for each of them
            foreach (var columnIndex in columnIndexes)
            {
                this.RaiseValueChanged(e.Index, columnIndex, newValue);
            }
        }

        private void ProjectedView_HeaderChanged(object sender, HeatMapItemHeaderChangedEventArgs e)
        {
            this.RaiseHeaderChanged(e.Index);
        }

        /// <summary>
        /// Translates the view's own action enum into the standard one. Replace and ItemChanged
        /// both become a single-row Replace at NewStartingIndex, and actions not listed raise
        /// nothing.
        /// </summary>
        private void ProjectedView_CollectionChanged(object sender, Telerik.WinControls.Data.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case Telerik.WinControls.Data.NotifyCollectionChangedAction.Add:
                    this.RaiseRowsChanged(NotifyCollectionChangedAction.Add, e.NewStartingIndex, e.NewItems.Count);
                    break;

                case Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove:
                    this.RaiseRowsChanged(NotifyCollectionChangedAction.Remove, e.OldStartingIndex, e.OldItems.Count);
                    break;

                case Telerik.WinControls.Data.NotifyCollectionChangedAction.Replace:
                case Telerik.WinControls.Data.NotifyCollectionChangedAction.ItemChanged:
                    this.RaiseRowsChanged(NotifyCollectionChangedAction.Replace, e.NewStartingIndex, 1);
                    break;

                case Telerik.WinControls.Data.NotifyCollectionChangedAction.Reset:
                    this.RaiseRowsChanged(NotifyCollectionChangedAction.Reset, -1, -1);
                    break;
            }
        }

        /// <summary>
        /// In each case the index dictionary is updated before ColumnsChanged is raised, so
        /// listeners that read values during the event already see the new column layout.
        /// </summary>
        private void ValuePaths_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    this.ValuePaths_CollectionChanged_ItemsAdded(e);
                    this.RaiseColumnsChanged(NotifyCollectionChangedAction.Add, e.NewStartingIndex, e.NewItems.Count);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    this.ValuePaths_CollectionChanged_ItemsRemoved(e);
                    this.RaiseColumnsChanged(NotifyCollectionChangedAction.Remove, e.OldStartingIndex, e.OldItems.Count);
                    break;

                case NotifyCollectionChangedAction.Replace:
                    ValuePaths_CollectionChanged_ItemsReplaced(e);
                    this.RaiseColumnsChanged(NotifyCollectionChangedAction.Replace, e.NewStartingIndex, e.NewItems.Count);
                    break;

                case NotifyCollectionChangedAction.Reset:
                    this.ValuePaths_CollectionChanged_ItemsReset();
                    this.RaiseColumnsChanged(NotifyCollectionChangedAction.Reset, -1, -1);
                    break;
            }
        }

        /// <summary>
        /// The view gets a new set only when some added path is new to it, so adding another copy
        /// of a path it already projects leaves it alone. Existing indexes at or after the
        /// insertion point move up by the added count, then the new positions are recorded.
        /// Example: with A -&gt; {0, 1}, inserting "B" at 1 moves A to {0, 2} and adds B -&gt; {1}.
        /// </summary>
        private void ValuePaths_CollectionChanged_ItemsAdded(NotifyCollectionChangedEventArgs e)
        {
            // check whether we should change the projected view's value paths or not
            if (this.projectedView != null)
            {
                var projectedValuePaths = this.projectedView.GetValuePaths();
                bool itemsExist = true;

                foreach (var item in e.NewItems)
                {
                    var valuePath = (string)item;

                    if (!projectedValuePaths.Contains(valuePath))
                    {
                        itemsExist = false;
                        break;
                    }
                }

                if (!itemsExist)
                {
                    this.projectedView.SetValuePaths(new HashSet<string>(this.valuePaths));
                }
            }


            // update the index of each value path, based on the index insertion (e.NewStartingIndex)
            foreach (var valuePathIndex in this.valuePathToColumnIndex.Values)
            {
                for (int i = 0; i < valuePathIndex.Count; i++)
                {
                    if (valuePathIndex[i] >= e.NewStartingIndex)
                    {
                        valuePathIndex[i] += e.NewItems.Count;
                    }
                }
            }

            // add the new indices of the added items
            for (int i = 0; i < e.NewItems.Count; i++)
            {
                var newValuePath = (string)e.NewItems[i];

                if (!this.valuePathToColumnIndex.ContainsKey(newValuePath))
                {
                    this.valuePathToColumnIndex[newValuePath] = new List<int>();
                }

                this.valuePathToColumnIndex[newValuePath].Add(e.NewStartingIndex + i);
            }
        }

        /// <summary>
        /// For each removed path, only indexes inside the removed range are taken out. When that
        /// path's list holds a single entry, the whole key is dropped and the view gets the reduced
        /// set, since that was its last column. Indexes past the range then move down by the
        /// removed count. Example: A -&gt; {0, 2}, B -&gt; {1}; removing index 1 drops B and moves
        /// A to {0, 1}.
        /// </summary>
        private void ValuePaths_CollectionChanged_ItemsRemoved(NotifyCollectionChangedEventArgs e)
        {
            foreach (string oldItem in e.OldItems)
            {
                // take only the entries that we will delete - between e.OldStartingIndex (inclusive) and e.OldStartingIndex + oldItems.Count (exclusive)
                var indicesToDelete = new List<int>();

                foreach (var index in this.valuePathToColumnIndex[oldItem])
                {
                    if (index >= e.OldStartingIndex && index < (e.OldStartingIndex + e.OldItems.Count))
                    {
                        indicesToDelete.Add(index);
                    }
                }

                foreach (int indexToDelete in indicesToDelete)
                {
                    // if the value path exists only once (in the position we remove it), remove the entry form the dictionary
                    if (this.valuePathToColumnIndex[oldItem].Count == 1)
                    {
                        this.valuePathToColumnIndex.Remove(oldItem);

                        if (this.projectedView != null)
                        {
                            this.projectedView.SetValuePaths(new HashSet<string>(this.valuePaths));
                        }
                    }
                    // otherwise, just remove the current index from the indices list
                    else
                    {
                        this.valuePathToColumnIndex[oldItem].Remove(indexToDelete);
                    }
                }
            }

            // update the indices of the remaining value paths
            foreach (var valuePathIndices in this.valuePathToColumnIndex.Values)
            {
                for (int i = 0; i < valuePathIndices.Count; i++)
                {
                    if (valuePathIndices[i] >= e.OldStartingIndex + e.OldItems.Count)
                    {
                        valuePathIndices[i] -= e.OldItems.Count;
                    }
                }
            }
        }

        /// <summary>
        /// An event whose single old and new item are the same reference returns at once. Otherwise
        /// each old path loses the replaced position, or its key if that was its only column, and
        /// each new path gains NewStartingIndex. The view is updated only when the distinct set
        /// really differs. Example: replacing "B" at 1 in ["A","B","A"] with "A" drops B and gives
        /// A -&gt; {0, 2, 1}.
        /// </summary>
        private void ValuePaths_CollectionChanged_ItemsReplaced(NotifyCollectionChangedEventArgs e)
        {
            // if both old and new item are the same, consider we are firing ItemChanged so ignore
            if (e.NewItems.Count == 1 && e.OldItems.Count == 1 && e.NewItems[0] == e.OldItems[0])
            {
                return;
            }


            foreach (string oldItem in e.OldItems)
            {
                // if the value path exists only once (in the position we replace it), remove the entry form the dictionary
                if (this.valuePathToColumnIndex[oldItem].Count == 1)
                {
                    this.valuePathToColumnIndex.Remove(oldItem);
                }
                // otherwise, just remove the current index from the indices list
                else
                {
                    this.valuePathToColumnIndex[oldItem].Remove(e.NewStartingIndex);
                }
            }

            foreach (string newItem in e.NewItems)
            {
                if (!this.valuePathToColumnIndex.ContainsKey(newItem))
                {
                    this.valuePathToColumnIndex[newItem] = new List<int>();
                }

                this.valuePathToColumnIndex[newItem].Add(e.NewStartingIndex);
            }


            if (this.projectedView != null)
            {
                // check whether we should change the projected view's value paths or not
                var projectedValuePaths = this.projectedView.GetValuePaths();
                var valuePathsHashset = new HashSet<string>(this.valuePaths);

                var isContained = HashSetsContainSameStrings(projectedValuePaths, valuePathsHashset);
                if (!isContained)
                {
                    // update the projected view's value paths
                    this.projectedView.SetValuePaths(valuePathsHashset);
                }
            }
        }

        /// <summary>
        /// Rebuilds the dictionary by walking the current list in order, as SetValuePaths does. The
        /// distinct set is always pushed to the view, because a reset does not say what changed.
        /// </summary>
        private void ValuePaths_CollectionChanged_ItemsReset()
        {
            this.valuePathToColumnIndex = new Dictionary<string, List<int>>();
            var currIndex = 0;

            foreach (var valuePath in this.valuePaths)
            {
                if (!this.valuePathToColumnIndex.ContainsKey(valuePath))
                {
                    this.valuePathToColumnIndex[valuePath] = new List<int>();
                }

                this.valuePathToColumnIndex[valuePath].Add(currIndex);

                currIndex++;
            }

            if (this.projectedView != null)
            {
                this.projectedView.SetValuePaths(new HashSet<string>(this.valuePaths));
            }
        }


        #endregion



        #region IDisposable Members

        /// <summary>
        /// Unhooks and disposes the view and detaches from the path list without raising any event;
        /// afterwards both RowsCount and ColumnsCount are 0.
        /// </summary>
        public void Dispose()
        {
            // DO NOT set the items source to null, because that raises ColumnsChanged and RowsChanged events
            // which the hm responds to and tries to change nonexistent columns!

            if (this.projectedView != null)
            {
                this.projectedView.Items.CollectionChanged -= this.ProjectedView_CollectionChanged;
                this.projectedView.HeatMapDataItemValueChanged -= this.ProjectedView_ValueChanged;
                this.projectedView.HeatMapDataItemHeaderChanged -= this.ProjectedView_HeaderChanged;

                this.projectedView.Dispose();
                this.projectedView = null;
            }

            if (this.valuePaths != null)
            {
                this.valuePaths.CollectionChanged -= this.ValuePaths_CollectionChanged;
                this.valuePaths = null;
            }
        }

        #endregion
    }
}
