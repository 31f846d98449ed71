/*
 * Maps each column of a cached heat-map table to a colorizer and hands out cell colors, computing
 * each color lazily and keeping it in a per-cell cache. Relative colorizers color against the
 * minimum and maximum of every cell in all columns that share them; that region and the positions
 * of its extremes are cached and kept in step as rows and columns are added, removed or replaced.
 * Changes from the wrapped source and from colorizers are turned into fine-grained RowsChanged,
 * ColumnsChanged and ColorChanged events. When a region extreme moves, the code recolors the
 * affected columns eagerly and raises a Reset instead. ColorizerChanged handlers are
 * reference-counted so that a colorizer shared by several columns is subscribed only once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Telerik.WinControls.UI.HeatMap
{
    internal class HorizontalCachedColorizedListSource : IHeatMapMemberSource
    {
        #region Fields 

        /// <summary>
        /// Owns the cell values, headers and value paths. Its ValueChanged, HeaderChanged and
        /// RowsChanged events drive most cache maintenance in this class.
        /// </summary>
        private readonly CachedListSource source;
        /// <summary>
        /// Holds one entry per column, in the same order as the source's value paths. The same
        /// colorizer instance may appear in several columns, and those columns then share one
        /// relative region.
        /// </summary>
        private readonly List<HeatMapColorizer> colorizers;
        /// <summary>
        /// Counts how many columns use each colorizer. The ColorizerChanged handler is attached
        /// when the count goes from zero to one and detached when it drops back to zero.
        /// </summary>
        private readonly Dictionary<HeatMapColorizer, int> colorizersToCount;
        /// <summary>
        /// Cached colors indexed as [row][column]. A null cell means the color has not been
        /// computed yet. The list stays null until the first rows Reset from the source builds it.
        /// </summary>
        private List<List<int?>> cachedColors;
        /// <summary>
        /// Holds the minimum and maximum, with their row and column positions, for each relative
        /// colorizer. Removing an entry forces FetchRegionInfo to rescan lazily on its next use.
        /// </summary>
        private Dictionary<HeatMapColorizer, ColorizerRegionInfo> colorizerToRegionInfo;

        #endregion

        #region Constructor

        public HorizontalCachedColorizedListSource()
        {
            colorizerToRegionInfo = new Dictionary<HeatMapColorizer, ColorizerRegionInfo>();
            colorizersToCount = new Dictionary<HeatMapColorizer, int>();
            colorizers = new List<HeatMapColorizer>();

            source = new CachedListSource();
            // Subscribes before any items are assigned, so the Reset that follows setting
            // ItemsSource reaches Source_RowsChanged and builds the color cache.
            source.ValueChanged += this.Source_ValueChanged;
            source.HeaderChanged += this.Source_HeaderChanged;
            source.RowsChanged += Source_RowsChanged;
        }

        #endregion

        #region Events 

        public event EventHandler<TableChangedEventArgs> RowsChanged;
        public event EventHandler<TableChangedEventArgs> ColumnsChanged;
        public event EventHandler<ColorChangedEventArgs> ColorChanged;
        public event EventHandler<HeaderChangedEventArgs> HeaderChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Delegates to the wrapped source. Assigning it leads the source to report row changes,
        /// which this class then mirrors into its caches.
        /// </summary>
        public HeatMapDataItemCollection ItemsSource
        {
            get
            {
                return source.ItemsSource;
            }
            set
            {
                source.ItemsSource = value;
            }
        }

        public int RowsCount
        {
            get
            {
                return source.RowsCount;
            }
        }

        public int ColumnsCount
        {
            get
            {
                return source.ColumnsCount;
            }
        }

        public string HeaderMember
        {
            get
            {
                return source.HeaderMember;
            }
            set
            {
                source.HeaderMember = value;
            }
        }

        #endregion

        #region Public methods

        /// <returns><see cref="Double.NaN"/> if the cell doesn't exist</returns>
        public double GetValue(int rowIndex, int columnIndex)
        {
            // Values come straight from the source and are not cached here. Only colors are
            // cached.
            return source.GetValue(rowIndex, columnIndex);
        }

        public HeatMapDataItem GetDataItem(int rowIndex, int columnIndex)
        {
            return source.GetDataItem(rowIndex, columnIndex);
        }

        public int GetColor(int rowIndex, int columnIndex)
        {
            // A column whose colorizer entry is null always reports color 0 and never touches the
            // cache.
            if (colorizers == null || colorizers[columnIndex] == null)
            {
                return 0;
            }
            // Cache hits are returned directly. Misses are computed from the current value and the
            // colorizer's region, then stored.
            return this.FetchColor(rowIndex, columnIndex);
        }

        public object GetRowHeader(int index)
        {
            return source.GetRowHeader(index);
        }

        /// <summary>
        /// Only notifies listeners; it does not touch the color cache, so callers must have stored
        /// the new color first.
        /// </summary>
        public void RaiseColorChanged(int rowIndex, int columnIndex, int newColor)
        {
            if (this.ColorChanged != null)
            {
                this.ColorChanged(this, new ColorChangedEventArgs(rowIndex, columnIndex, newColor));
            }
        }

        public void RaiseHeaderChanged(int rowIndex)
        {
            if (this.HeaderChanged != null)
            {
                this.HeaderChanged(this, new HeaderChangedEventArgs(rowIndex));
            }
        }

        public void Dispose()
        {
            // Unsubscribes from the source before disposing it, so no source event can reach a
            // handler after disposal.
            source.ValueChanged -= Source_ValueChanged;
            source.HeaderChanged -= Source_HeaderChanged;
            source.RowsChanged -= Source_RowsChanged;
            source.Dispose();

            // Detaches once per column rather than once per distinct colorizer, so every reference
            // count drops to zero and each handler is removed.
            foreach (HeatMapColorizer colorizer in colorizers)
            {
                this.DetachFromColorizerChanged(colorizer);
            }
        }

        /// <summary>
        /// The colorizer must be non-null, because its IsAbsolute is read below. The method relies
        /// on cachedColors already having one list for each source row.
        /// </summary>
        public void InsertValueMemberAndColorizer(int index, string valueMember, HeatMapColorizer colorizer)
        {
            colorizers.Insert(index, colorizer);
            this.AttachToColorizerChanged(colorizer);
            for (int rowIndex = 0; rowIndex < this.RowsCount; rowIndex++)
            {
                // Adds an uncomputed cell to every cached row so the cache keeps as many columns
                // as there are colorizers.
                cachedColors[rowIndex].Insert(index, null);
            }

            ObservableCollection<string> valueMembers = source.GetValuePaths();
            // Inserts the value path at the same index as the colorizer, keeping the two lists
            // aligned.
            valueMembers.Insert(index, valueMember);
            // Every stored extreme at or right of the new column moves one place right. For
            // example, a minimum in column 2 becomes column 3 after an insert at index 2.
            foreach (ColorizerRegionInfo regionInfo in colorizerToRegionInfo.Values)
            {
                if (index <= regionInfo.ColumnIndexOfMinimum)
                {
                    regionInfo.ColumnIndexOfMinimum++;
                }
                if (index <= regionInfo.ColumnIndexOfMaximum)
                {
                    regionInfo.ColumnIndexOfMaximum++;
                }
            }

            bool resetEventWasRaised = false;
            // Only a relative colorizer can have its region widened by the new column's values. In
            // that case its columns are recolored and listeners get a Reset rather than an Add.
            if (!colorizer.IsAbsolute &&
                this.MinimumOrMaximumChangedByInsertedOrReplacedColumn(index))
            {
                this.UpdateColors(colorizer);
                resetEventWasRaised = true;
            }
            if (resetEventWasRaised)
            {
                this.RaiseColumnsChanged(NotifyCollectionChangedAction.Reset, -1, -1);
            }
            else
            {
                this.RaiseColumnsChanged(NotifyCollectionChangedAction.Add, index, 1);
            }
        }

        public void RemoveValueMemberAndColorizer(int index)
        {
            // Read before removal, so the colorizer can be detached and its remaining uses counted
            // afterwards.
            HeatMapColorizer removedColorizer = colorizers[index];
            this.DetachFromColorizerChanged(removedColorizer);
            colorizers.RemoveAt(index);
            for (int rowIndex = 0; rowIndex < this.RowsCount; rowIndex++)
            {
                cachedColors[rowIndex].RemoveAt(index);
            }

            ObservableCollection<string> valueMembers = source.GetValuePaths();
            valueMembers.RemoveAt(index);
            // Uses strict less-than, so an extreme that sat in the removed column keeps its index.
            // The check against the removed index further down relies on that.
            foreach (ColorizerRegionInfo regionInfo in colorizerToRegionInfo.Values)
            {
                if (index < regionInfo.ColumnIndexOfMinimum)
                {
                    regionInfo.ColumnIndexOfMinimum--;
                }
                if (index < regionInfo.ColumnIndexOfMaximum)
                {
                    regionInfo.ColumnIndexOfMaximum--;
                }
            }

            // Counts only the columns that remain after the removal.
            int colorizerCount = colorizers.Count(c => c == removedColorizer);
            bool resetEventWasRaised = false;
            // With no column left using the colorizer, its region is simply dropped. No recoloring
            // is needed.
            if (colorizerCount == 0)
            {
                colorizerToRegionInfo.Remove(removedColorizer);
            }
            else
            {
                if (!removedColorizer.IsAbsolute &&
                    colorizerToRegionInfo.ContainsKey(removedColorizer))
                {
                    ColorizerRegionInfo regionInfo = colorizerToRegionInfo[removedColorizer];
                    // If the removed column held the shared minimum or maximum, the region is
                    // rescanned over the remaining columns and they are recolored.
                    if (index == regionInfo.ColumnIndexOfMinimum ||
                        index == regionInfo.ColumnIndexOfMaximum)
                    {
                        this.UpdateColors(removedColorizer);
                        resetEventWasRaised = true;
                    }
                }
            }
            if (resetEventWasRaised)
            {
                this.RaiseColumnsChanged(NotifyCollectionChangedAction.Reset, -1, -1);
            }
            else
            {
                this.RaiseColumnsChanged(NotifyCollectionChangedAction.Remove, index, 1);
            }
        }

        public void ReplaceValueMemberAndColorizer(int index, string newValuePath, HeatMapColorizer newColorizer)
        {
            bool atLeastOnePropertyChanged = false;
            HeatMapColorizer oldColorizer = colorizers[index];
            // Counted before the swap, so a value of 1 means the old colorizer was used by this
            // column alone.
            int colorizeroldCount = colorizers.Count(c => c == oldColorizer);
            // A null colorizer on either side is ignored by Attach and Detach, so the reference
            // counts only track real instances.
            if (oldColorizer != newColorizer)
            {
                this.DetachFromColorizerChanged(oldColorizer);
                colorizers[index] = newColorizer;
                this.AttachToColorizerChanged(newColorizer);
                atLeastOnePropertyChanged = true;
            }

            ObservableCollection<string> valueMembers = source.GetValuePaths();
            // A changed value path alone also invalidates the column, even when the colorizer
            // stays the same.
            if (valueMembers[index] != newValuePath)
            {
                valueMembers[index] = newValuePath;
                atLeastOnePropertyChanged = true;
            }
            if (atLeastOnePropertyChanged)
            {
                // Cleared before any region work, so whatever is not recolored eagerly below is
                // recomputed lazily by FetchColor.
                this.ResetCachedColorsForColumn(index);
                bool resetEventWasRaised = false;
                if (colorizeroldCount == 1) //i.e. old colorizer was used only for this element
                {
                    colorizerToRegionInfo.Remove(oldColorizer);
                }
                else
                {
                    if (!oldColorizer.IsAbsolute)
                    {
                        // FetchRegionInfo rescans if the entry is missing, and the stored
                        // positions are then compared with the replaced column.
                        ColorizerRegionInfo regionInfo = this.FetchRegionInfo(oldColorizer);
                        if (index == regionInfo.ColumnIndexOfMinimum ||
                            index == regionInfo.ColumnIndexOfMaximum)
                        {
                            this.UpdateColors(oldColorizer);
                            resetEventWasRaised = true;
                        }
                    }
                }
                // Checks whether the replacement column's values fall outside the new colorizer's
                // current region, or move an extreme it already holds.
                if (newColorizer != null &&
                    !newColorizer.IsAbsolute &&
                    this.MinimumOrMaximumChangedByInsertedOrReplacedColumn(index))
                {
                    this.UpdateColors(newColorizer);
                    resetEventWasRaised = true;
                }

                // A Reset wins over Replace whenever either the old or the new colorizer was
                // recolored.
                if (resetEventWasRaised)
                {
                    this.RaiseColumnsChanged(NotifyCollectionChangedAction.Reset, -1, -1);
                }
                else
                {
                    this.RaiseColumnsChanged(NotifyCollectionChangedAction.Replace, index, 1);
                }
            }
        }

        public void AddValueMemberAndColorizer(string valueMember, HeatMapColorizer colorizer)
        {
            // Appends by inserting at the current column count.
            this.InsertValueMemberAndColorizer(colorizers.Count, valueMember, colorizer);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns false for NaN and both infinities, so such cells never count as moving a region
        /// extreme.
        /// </summary>
        private static bool IsANumber(double newValue)
        {
            if (double.IsNaN(newValue) || double.IsInfinity(newValue))
            {
                return false;
            }
            return true;
        }

        private void Colorizer_Changed(object sender, EventArgs e)
        {
            // The colorizers list is assigned in the constructor and never reassigned, so this
            // guard does not trigger once the object exists.
            if (colorizers == null)
            {
                return;
            }

            HeatMapColorizer colorizer = (HeatMapColorizer)sender;
            // An absolute colorizer needs no region, so any leftover entry is removed. A relative
            // one keeps its region, and only its colors are invalidated.
            if (colorizer.IsAbsolute)
            {
                colorizerToRegionInfo.Remove(colorizer);
            }
            this.ClearCachedColorsForColorizer(colorizer);

            // A colorizer used by a single column maps to a one-column Replace. A shared colorizer
            // touches several columns, so listeners get a Reset.
            if (colorizersToCount[colorizer] == 1)
            {
                int index = this.colorizers.IndexOf(colorizer);
                this.RaiseColumnsChanged(NotifyCollectionChangedAction.Replace, index, 1);
            }
            else
            {
                this.RaiseColumnsChanged(NotifyCollectionChangedAction.Reset, -1, -1);
            }
        }

        /// <summary>
        /// Start index and count are -1 for Reset notifications.
        /// </summary>
        private void RaiseColumnsChanged(NotifyCollectionChangedAction action, int startIndex, int affectedElementsCount)
        {
            if (this.ColumnsChanged != null)
            {
                this.ColumnsChanged(this, new TableChangedEventArgs(action, startIndex, affectedElementsCount));
            }
        }

        /// <summary>
        /// Forwards prepared event arguments unchanged.
        /// </summary>
        private void RaiseColumnsChanged(TableChangedEventArgs e)
        {
            if (this.ColumnsChanged != null)
            {
                this.ColumnsChanged(this, e);
            }
        }

        private void Source_ValueChanged(object sender, CachedValueChangedEventArgs e)
        {
            // Relative colorizers decide between a per-cell update and a full recolor. Absolute
            // ones always take the per-cell path.
            HeatMapColorizer colorizer = colorizers[e.ColumnIndex];
            bool resetEventNeeded = false;
            if (!colorizer.IsAbsolute)
            {
                ColorizerRegionInfo regionInfo = this.FetchRegionInfo(colorizer);
                // A new value outside the current region moves an extreme. For example, with
                // minimum 2 and maximum 10, a new value of 12 forces a rescan and a Reset.
                if (e.NewValue < regionInfo.Minimum || regionInfo.Maximum < e.NewValue)
                {
                    resetEventNeeded = true;
                }
                else
                {
                    // When the old value was the minimum, the region is rescanned. If another cell
                    // still holds that value, the minimum is unchanged and no Reset is needed.
                    if (e.OldValue == regionInfo.Minimum)
                    {
                        this.UpdateRegionInfo(colorizer);
                        ColorizerRegionInfo newRegionInfo = this.FetchRegionInfo(colorizer);
                        if (newRegionInfo.Minimum != regionInfo.Minimum)
                        {
                            resetEventNeeded = true;
                        }
                    }
                    if (e.OldValue == regionInfo.Maximum)
                    {
                        this.UpdateRegionInfo(colorizer);
                        ColorizerRegionInfo newRegionInfo = this.FetchRegionInfo(colorizer);
                        if (newRegionInfo.Maximum != regionInfo.Maximum)
                        {
                            resetEventNeeded = true;
                        }
                    }
                }
            }
            // UpdateColors rescans the region and refills every column using this colorizer before
            // listeners are told to Reset.
            if (resetEventNeeded)
            {
                this.UpdateColors(colorizer);
                this.RaiseColumnsChanged(NotifyCollectionChangedAction.Reset, -1, -1);
            }
            else
            {
                // Read before the cache is overwritten so a ColorChanged event is raised only when
                // the stored color actually differs.
                int oldColor = this.GetColor(e.RowIndex, e.ColumnIndex);
                int newColor;
                if (colorizer.IsAbsolute)
                {
                    newColor = colorizers[e.ColumnIndex].GetColorInAbsoluteValues(e.NewValue);
                }
                else
                {
                    ColorizerRegionInfo regionInfo = this.FetchRegionInfo(colorizer);
                    newColor = colorizers[e.ColumnIndex].GetColorInRelativeValues(e.NewValue,
                        regionInfo.Minimum,
                        regionInfo.Maximum);
                }
                // The new color is written to the cache directly, so later GetColor calls do not
                // recompute it.
                cachedColors[e.RowIndex][e.ColumnIndex] = newColor;
                if (oldColor != newColor)
                {
                    this.RaiseColorChanged(e.RowIndex, e.ColumnIndex, newColor);
                }
            }
        }

        private void Source_HeaderChanged(object sender, HeaderChangedEventArgs e)
        {
            this.RaiseHeaderChanged(e.Index);
        }

        /// <summary>
        /// Applies each row change to the color cache and the stored extreme positions. If any
        /// relative region moved, the change is reported as a Reset instead of the original
        /// arguments.
        /// </summary>
        private void Source_RowsChanged(object sender, TableChangedEventArgs e)
        {
            bool minMaxChanged = false;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Rows are inserted in ascending order, so each later index already accounts
                    // for the rows inserted before it.
                    for (int i = 0; i < e.AffectedElementsCount; i++)
                    {
                        int rowIndex = e.StartIndex + i;
                        this.Source_RowsChanged_Add(rowIndex, ref minMaxChanged);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    for (int i = 0; i < e.AffectedElementsCount; i++)
                    {
                        // Each removal shifts the following rows up, so removing the same start
                        // index repeatedly deletes the whole range. For example, removing 2 rows
                        // at index 3 removes index 3 twice.
                        int rowIndex = e.StartIndex; //RowsChanged event's arguments are not changed when we remove two or more rows
                        this.Source_RowsChanged_Remove(rowIndex, ref minMaxChanged);
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    for (int i = 0; i < e.AffectedElementsCount; i++)
                    {
                        int rowIndex = e.StartIndex + i;
                        this.Source_RowsChanged_Replace(rowIndex, ref minMaxChanged);
                    }
                    break;
                // Rebuilds the whole cache at the source's new size and drops every region, so all
                // colors and extremes are recomputed lazily.
                case NotifyCollectionChangedAction.Reset:
                    {
                        this.ResetCachedValues();
                        colorizerToRegionInfo.Clear();
                        minMaxChanged = true;
                    }
                    break;
                // Moves change neither the cache nor the regions here. They are forwarded as they
                // are.
                case NotifyCollectionChangedAction.Move:
                    break;
            }
            if (this.RowsChanged != null)
            {
                if (minMaxChanged)
                {
                    this.RowsChanged(this, new TableChangedEventArgs(NotifyCollectionChangedAction.Reset, -1, -1));
                }
                else
                {
                    this.RowsChanged(this, e);
                }
            }
        }

        private void Source_RowsChanged_Add(int rowIndex, ref bool minMaxChanged)
        {
            // The new row starts with every color uncomputed. Its width is the source's current
            // column count.
            List<int?> emptyRow = this.CreateEmptyRow();
            cachedColors.Insert(rowIndex, emptyRow);

            // Stored extremes at or below the inserted row move down by one so they keep pointing
            // at the same cells.
            foreach (ColorizerRegionInfo regionInfo in colorizerToRegionInfo.Values)
            {
                if (rowIndex <= regionInfo.RowIndexOfMinimum)
                {
                    regionInfo.RowIndexOfMinimum++;
                }
                if (rowIndex <= regionInfo.RowIndexOfMaximum)
                {
                    regionInfo.RowIndexOfMaximum++;
                }
            }
            // Once a Reset is already certain, later rows in the same batch skip the extreme
            // check.
            if (!minMaxChanged)
            {
                if (this.MinimumOrMaximumChangedByInserterOrReplacedRow(rowIndex))
                {
                    minMaxChanged = true;
                }
            }
        }

        private void Source_RowsChanged_Remove(int rowIndex, ref bool minMaxChanged)
        {
            // Drops the row's cached colors first so the cache row indices match the source again.
            cachedColors.RemoveAt(rowIndex);
            List<HeatMapColorizer> minMaxContainingRemovedRow = new List<HeatMapColorizer>();
            foreach (HeatMapColorizer colorizer in colorizerToRegionInfo.Keys)
            {
                ColorizerRegionInfo regionInfo = colorizerToRegionInfo[colorizer];
                // A colorizer whose minimum or maximum lived in the removed row loses its region.
                // Its colors are cleared and recomputed lazily from a fresh scan.
                if (rowIndex == regionInfo.RowIndexOfMinimum ||
                    rowIndex == regionInfo.RowIndexOfMaximum)
                {
                    minMaxContainingRemovedRow.Add(colorizer);
                    minMaxChanged = true;
                }
                // Only positions strictly after the removed row shift. Positions on the removed
                // row are discarded together with their region below.
                if (rowIndex < regionInfo.RowIndexOfMinimum)
                {
                    regionInfo.RowIndexOfMinimum--;
                }
                if (rowIndex < regionInfo.RowIndexOfMaximum)
                {
                    regionInfo.RowIndexOfMaximum--;
                }
            }

            // Removal happens after the enumeration because a dictionary cannot be modified while
            // its keys are being enumerated.
            foreach (HeatMapColorizer colorizer in minMaxContainingRemovedRow)
            {
                this.ClearCachedColorsForColorizer(colorizer);
                colorizerToRegionInfo.Remove(colorizer);
            }
        }

        private void Source_RowsChanged_Replace(int rowIndex, ref bool minMaxChanged)
        {
            // The replaced row's colors are all invalidated, whatever colorizer each column uses.
            cachedColors[rowIndex] = this.CreateEmptyRow();
            List<HeatMapColorizer> minMaxContainingReplacedRow = new List<HeatMapColorizer>();
            foreach (HeatMapColorizer colorizer in colorizerToRegionInfo.Keys)
            {
                ColorizerRegionInfo regionInfo = colorizerToRegionInfo[colorizer];
                // A region whose extreme sat in the replaced row can no longer be trusted, so it
                // is dropped and its columns cleared.
                if (rowIndex == regionInfo.RowIndexOfMinimum ||
                    rowIndex == regionInfo.RowIndexOfMaximum)
                {
                    minMaxContainingReplacedRow.Add(colorizer);
                    minMaxChanged = true;
                }
            }

            foreach (HeatMapColorizer colorizer in minMaxContainingReplacedRow)
            {
                this.ClearCachedColorsForColorizer(colorizer);
                colorizerToRegionInfo.Remove(colorizer);
            }
            // Regions that survived are checked against the row's new values, which may fall
            // outside them.
            if (!minMaxChanged)
            {
                if (this.MinimumOrMaximumChangedByInserterOrReplacedRow(rowIndex))
                {
                    minMaxChanged = true;
                }
            }
        }

        /// <summary>
        /// Checks the row against each relative column's region. Every colorizer whose extreme
        /// moves is recolored immediately, so a shared colorizer may be rescanned once per column
        /// it serves.
        /// </summary>
        private bool MinimumOrMaximumChangedByInserterOrReplacedRow(int rowIndex)
        {
            bool minMaxChanged = false;
            for (int columnIndex = 0; columnIndex < this.ColumnsCount; columnIndex++)
            {
                // Absolute colorizers have no region and are skipped.
                if (!colorizers[columnIndex].IsAbsolute)
                {
                    double newValue = source.GetValue(rowIndex, columnIndex);
                    if (this.RegionMinimumOrMaximumChanged(
                        colorizers[columnIndex],
                        rowIndex,
                        columnIndex,
                        newValue))
                    {
                        this.UpdateColors(colorizers[columnIndex]);
                        minMaxChanged = true;
                    }
                }
            }
            return minMaxChanged;
        }

        /// <summary>
        /// Stops at the first cell that moves an extreme; the caller then rescans the whole region.
        /// </summary>
        private bool MinimumOrMaximumChangedByInsertedOrReplacedColumn(int columnIndex)
        {
            HeatMapColorizer colorizer = colorizers[columnIndex];
            if (colorizer.IsAbsolute)
            {
                return false;
            }
            for (int rowIndex = 0; rowIndex < this.RowsCount; rowIndex++)
            {
                double newValue = source.GetValue(rowIndex, columnIndex);
                if (this.RegionMinimumOrMaximumChanged(colorizer, rowIndex, columnIndex, newValue))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Width follows the source's column count, which is assumed to match the colorizers list.
        /// </summary>
        private List<int?> CreateEmptyRow()
        {
            var emptyRow = new List<int?>();
            for (int columnIndex = 0; columnIndex < source.ColumnsCount; columnIndex++)
            {
                emptyRow.Add(null);
            }
            return emptyRow;
        }

        /// <summary>
        /// A null colorizer is not counted and not subscribed.
        /// </summary>
        private void AttachToColorizerChanged(HeatMapColorizer colorizer)
        {
            if (colorizer == null)
            {
                return;
            }
            // An already-subscribed colorizer only gets its count raised, so its handler fires
            // once per change rather than once per column.
            if (colorizersToCount.ContainsKey(colorizer))
            {
                colorizersToCount[colorizer]++;
            }
            else
            {
                colorizersToCount[colorizer] = 1;
                colorizer.ColorizerChanged += Colorizer_Changed;
            }
        }

        /// <summary>
        /// The colorizer must have been attached before, because its count is read without a lookup
        /// check.
        /// </summary>
        private void DetachFromColorizerChanged(HeatMapColorizer colorizer)
        {
            if (colorizer == null)
            {
                return;
            }
            if (colorizersToCount[colorizer] == 1)
            {
                colorizersToCount.Remove(colorizer);
                colorizer.ColorizerChanged -= Colorizer_Changed;
            }
            else
            {
                colorizersToCount[colorizer]--;
            }
        }

        /// <summary>
        /// The lazy path reads the current source value and colors it with the column's colorizer,
        /// using its region if relative.
        /// </summary>
        private int FetchColor(int rowIndex, int columnIndex)
        {
            int? cachedColor = cachedColors[rowIndex][columnIndex];
            if (cachedColor == null)
            {
                double value = source.GetValue(rowIndex, columnIndex);
                int newCachedColor = this.GetColor(value, columnIndex);
                cachedColors[rowIndex][columnIndex] = newCachedColor;
            }
            // Re-read after filling, so the non-null value is returned in both branches.
            cachedColor = cachedColors[rowIndex][columnIndex];
            return cachedColor.Value;
        }

        /// <summary>
        /// Relative colorizers fetch their region here, which may trigger a full rescan if none is
        /// stored.
        /// </summary>
        private int GetColor(double value, int columnIndex)
        {
            HeatMapColorizer colorizer = colorizers[columnIndex];
            int color;
            if (!colorizer.IsAbsolute)
            {
                ColorizerRegionInfo regionInfo = this.FetchRegionInfo(colorizer);
                color = colorizers[columnIndex].GetColorInRelativeValues(value, regionInfo.Minimum, regionInfo.Maximum);
            }
            else
            {
                color = colorizers[columnIndex].GetColorInAbsoluteValues(value);
            }
            return color;
        }

        /// <summary>
        /// Takes the region bounds from the caller so a bulk recolor reuses one region lookup for
        /// every cell.
        /// </summary>
        private int GetColor(double value, int columnIndex, double minimum, double maximum)
        {
            return colorizers[columnIndex].GetColorInRelativeValues(value, minimum, maximum);
        }

        /// <summary>
        /// Clears every column using the colorizer. Their colors are then recomputed lazily against
        /// whatever region applies.
        /// </summary>
        private void ClearCachedColorsForColorizer(HeatMapColorizer colorizer)
        {
            for (int i = 0; i < colorizers.Count; i++)
            {
                if (colorizers[i] == colorizer)
                {
                    this.ResetCachedColorsForColumn(i);
                }
            }
        }

        /// <summary>
        /// Builds a new cache sized to the source's current rows and columns, with every cell
        /// uncomputed.
        /// </summary>
        private void ResetCachedValues()
        {
            cachedColors = new List<List<int?>>(source.RowsCount);
            for (int rowIndex = 0; rowIndex < source.RowsCount; rowIndex++)
            {
                List<int?> emptyRow = this.CreateEmptyRow();
                cachedColors.Add(emptyRow);
            }
        }

        private void ResetCachedColorsForColumn(int columnIndex)
        {
            // Does nothing before the first rows Reset has created the cache.
            if (cachedColors != null)
            {
                for (int rowIndex = 0; rowIndex < this.RowsCount; rowIndex++)
                {
                    cachedColors[rowIndex][columnIndex] = null;
                }
            }
        }

        /// <summary>
        /// Only relative colorizers are handled. With zero rows or zero columns there is nothing to
        /// scan or fill.
        /// </summary>
        private void UpdateColors(HeatMapColorizer colorizer)
        {
            if (this.ColumnsCount != 0 && this.RowsCount != 0)
            {
                if (!colorizer.IsAbsolute)
                {
                    // Rescans the region first, so every filled color uses the same fresh minimum
                    // and maximum.
                    this.UpdateRegionInfo(colorizer);
                    ColorizerRegionInfo regionInfo = this.FetchRegionInfo(colorizer);
                    // Fills every cell of every column that shares the colorizer, replacing any
                    // cached value.
                    for (int columnIndex = 0; columnIndex < colorizers.Count; columnIndex++)
                    {
                        if (colorizers[columnIndex] == colorizer)
                        {
                            for (int rowIndex = 0; rowIndex < this.RowsCount; rowIndex++)
                            {
                                double value = source.GetValue(rowIndex, columnIndex);
                                int color = colorizers[columnIndex].IsAbsolute
                                    ? this.GetColor(value, columnIndex)
                                    : this.GetColor(value, columnIndex, regionInfo.Minimum, regionInfo.Maximum);
                                cachedColors[rowIndex][columnIndex] = color;
                            }
                        }
                    }
                }
            }
        }

        private void UpdateRegionInfo(HeatMapColorizer colorizer)
        {
            if (colorizer.IsAbsolute)
            {
                return;
            }
            // Starts from the widest possible sentinel bounds with -1 positions. If no cell holds
            // a comparable value, the entry keeps them.
            colorizerToRegionInfo[colorizer] = new ColorizerRegionInfo()
            {
                RowIndexOfMinimum = -1,
                ColumnIndexOfMinimum = -1,
                Minimum = double.MaxValue,
                RowIndexOfMaximum = -1,
                ColumnIndexOfMaximum = -1,
                Maximum = double.MinValue,
            };
            // Scans column by column, top to bottom. The strict comparisons keep the first cell
            // found on ties, and NaN never wins because its comparisons are false.
            for (int columnIndex = 0; columnIndex < colorizers.Count; columnIndex++)
            {
                if (colorizers[columnIndex] == colorizer)
                {
                    for (int rowIndex = 0; rowIndex < this.RowsCount; rowIndex++)
                    {
                        double value = source.GetValue(rowIndex, columnIndex);
                        if (value < colorizerToRegionInfo[colorizer].Minimum)
                        {
                            colorizerToRegionInfo[colorizer].Minimum = value;
                            colorizerToRegionInfo[colorizer].RowIndexOfMinimum = rowIndex;
                            colorizerToRegionInfo[colorizer].ColumnIndexOfMinimum = columnIndex;
                        }
                        // Checked independently of the minimum, so a single cell can become both
                        // extremes. For example, a region with one value of 5 gets minimum 5 and
                        // maximum 5 at the same position.
                        if (colorizerToRegionInfo[colorizer].Maximum < value)
                        {
                            colorizerToRegionInfo[colorizer].Maximum = value;
                            colorizerToRegionInfo[colorizer].RowIndexOfMaximum = rowIndex;
                            colorizerToRegionInfo[colorizer].ColumnIndexOfMaximum = columnIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a missing region on demand. Callers never see a missing entry for a relative
        /// colorizer.
        /// </summary>
        internal ColorizerRegionInfo FetchRegionInfo(HeatMapColorizer colorizer)
        {
            if (!colorizerToRegionInfo.ContainsKey(colorizer))
            {
                this.UpdateRegionInfo(colorizer);
            }
            return colorizerToRegionInfo[colorizer];
        }

        /// <summary>
        /// Decides whether a cell's value moves its colorizer's extremes. If this cell is the
        /// stored minimum or maximum, any different value counts as a change; otherwise only a
        /// value outside the current bounds does.
        /// </summary>
        private bool RegionMinimumOrMaximumChanged(HeatMapColorizer colorizer, int rowIndex, int columnIndex, double newValue)
        {
            bool minMaxChanged = false;
            // NaN and infinite values never count as a change, so such cells leave the region as
            // it is.
            if (IsANumber(newValue))
            {
                // If no region was stored, this scans the current values, which already include
                // this cell, so an in-range result usually follows.
                ColorizerRegionInfo regionInfo = this.FetchRegionInfo(colorizer);
                if (regionInfo.RowIndexOfMinimum == rowIndex &&
                    regionInfo.ColumnIndexOfMinimum == columnIndex)
                {
                    minMaxChanged = newValue != regionInfo.Minimum;
                }
                else if (regionInfo.RowIndexOfMaximum == rowIndex &&
                         regionInfo.ColumnIndexOfMaximum == columnIndex)
                {
                    minMaxChanged = newValue != regionInfo.Maximum;
                }
                else if (regionInfo.Minimum <= newValue && newValue <= regionInfo.Maximum)
                {
                    minMaxChanged = false;
                }
                else
                {
                    minMaxChanged = true;
                }
            }
            return minMaxChanged;
        }

        #endregion
    }
}
