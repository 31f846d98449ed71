/*
 * Projects a collection of HeatMapItems for the heat map. It hands every item the current header
 * member and value paths, keeps a map from each item to its position in the collection, and turns
 * an item's property change into an index-based event. Collection changes arrive through the base
 * handler, which calls OnAddedNew for new items before the override here reindexes, so an added
 * item is already configured and subscribed when its index is recorded.
 * HeatMapDataItemValueChanged reports the index and the value member, and
 * HeatMapDataItemHeaderChanged reports just the index.
 */
using Telerik.WinControls.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.Data;
using System.ComponentModel;

namespace Telerik.WinControls.UI.HeatMap
{
    internal class HeatMapProjectedView : BaseProjectedView
    {
        #region fields
        private string headerMember;
        private HashSet<string> valuePaths;
        /// <summary>
        /// Answers which position raised a PropertyChanged without searching Items; the collection
        /// handlers must keep it in step with every insert, removal or replace.
        /// </summary>
        private Dictionary<HeatMapItem, int> projectedItemToIndex;
        #endregion fields
        #region constructors
        public HeatMapProjectedView(HeatMapDataItemCollection sourceCollection)
            : base(sourceCollection)
        {
            this.projectedItemToIndex = new Dictionary<HeatMapItem, int>();
            // Maps the items already present when the view is built.
            this.RecalculateProjectedItemToRowIndexes();
        }
        #endregion constructors
        #region methods
        public override void Dispose()
        {
            // Runs before base.Dispose because that clears the collection reference Items returns.
            foreach (HeatMapDataItem projectedItem in this.Items)
            {
                projectedItem.PropertyChanged -= new PropertyChangedEventHandler(ProjectedItem_PropertyChanged);
            }
            base.Dispose();
        }
        #endregion methods
        #region events
        public event EventHandler<HeatMapItemValueChangedEventArgs> HeatMapDataItemValueChanged;
        public event EventHandler<HeatMapItemHeaderChangedEventArgs> HeatMapDataItemHeaderChanged;
        #endregion events
        #region properties
        public string HeaderMember
        {
            get { return this.headerMember; }
            set
            {
                if (this.headerMember != value)
                {
                    this.headerMember = value;
                    // Each item raises its Header notification only when the name it holds
                    // differs.
                    this.UpdateHeaderMembers();
                }
            }
        }

        #endregion properties
        #region private methods
        private void UpdateHeaderMembers()
        {
            foreach (HeatMapItem dataItem in this.Items)
            {
                dataItem.HeaderMember = this.headerMember;
            }
        }

        private void UpdateValuePaths()
        {
            foreach (HeatMapItem dataItem in this.Items)
            {
                // Existing items all get this very set instance, while items added later get a
                // copy from GetValuePaths.
                dataItem.ValuePathsSet = this.valuePaths;
            }
        }

        /// <summary>
        /// Returns a copy, or null when no paths were set, so callers cannot change the view's own
        /// set.
        /// </summary>
        public HashSet<string> GetValuePaths()
        {
            if (this.valuePaths == null)
            {
                return null;
            }
            return new HashSet<string>(this.valuePaths);
        }

        public void SetValuePaths(HashSet<string> newValuePaths)
        {
            // Compares references: a different set with equal contents is still pushed, and the
            // same instance is never re-pushed, even after its contents changed.
            if (this.valuePaths != newValuePaths)
            {
                this.valuePaths = newValuePaths;
                this.UpdateValuePaths();
            }
        }

        protected override void OnAddedNew(HeatMapDataItem addedItem)
        {
            base.OnAddedNew(addedItem);
            HeatMapItem heatMapDataItem = addedItem as HeatMapItem;
            // The cast assumes every added item is a HeatMapItem.
            heatMapDataItem.HeaderMember = this.HeaderMember;
            heatMapDataItem.ValuePathsSet = this.GetValuePaths();
            heatMapDataItem.PropertyChanged += new PropertyChangedEventHandler(ProjectedItem_PropertyChanged);
        }

        protected override void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(sender, e);
            NotifyCollectionChangedAction action = e.Action;
            switch (action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Insertion shifts later items, so indexes are rewritten from NewStartingIndex
                    // to the end. For example, inserting one item at 1 into four items rewrites
                    // positions 1 to 4.
                    for (int index = e.NewStartingIndex; index < this.Items.Count; ++index)
                    {
                        this.projectedItemToIndex[this.Items[index] as HeatMapItem] = index;
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    // Removed items leave the map and lose the handler first. Positions from
                    // OldStartingIndex on are then rewritten because the later items moved up.
                    for (int index = 0; index < e.OldItems.Count; ++index)
                    {
                        this.projectedItemToIndex.Remove(e.OldItems[index] as HeatMapItem);
                        (e.OldItems[index] as HeatMapItem).PropertyChanged -= new PropertyChangedEventHandler(ProjectedItem_PropertyChanged);
                    }
                    for (int index = e.OldStartingIndex; index < this.Items.Count; ++index)
                    {
                        this.projectedItemToIndex[this.Items[index] as HeatMapItem] = index;
                    }
                    break;

                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.ItemChanged:
                    // The new item takes over the old item's position; only the first entry of
                    // OldItems and NewItems is handled.
                    int oldIndex = this.projectedItemToIndex[e.OldItems[0] as HeatMapItem];
                    var oldHeatMapItem = e.OldItems[0] as HeatMapItem;
                    var newHeatMapItem = e.NewItems[0] as HeatMapItem;
                    this.projectedItemToIndex.Remove(oldHeatMapItem);
                    this.projectedItemToIndex[newHeatMapItem] = oldIndex;
                    break;
                case NotifyCollectionChangedAction.Move:
                    // A Move leaves the index map untouched.
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // After a Reset every item gets the members again and all positions are
                    // rebuilt.
                    this.UpdateHeaderMembers();
                    this.UpdateValuePaths();
                    this.RecalculateProjectedItemToRowIndexes();
                    break;
            }
        }

        private void RecalculateProjectedItemToRowIndexes()
        {
            this.projectedItemToIndex.Clear();
            for (int index = 0; index < this.Items.Count; ++index)
            {
                this.projectedItemToIndex[this.Items[index] as HeatMapItem] = index;
            }
        }
        #endregion private methods

        private void ProjectedItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Value paths are checked first, so a value path named "Header" is reported as a value
            // change, not a header change.
            if (this.valuePaths != null && this.valuePaths.Contains(e.PropertyName))
            {
                var valueMember = e.PropertyName;
                var dataItem = sender as HeatMapItem;
                // The sender must be in the map, which the collection handlers keep current.
                var index = this.projectedItemToIndex[dataItem];
                this.RaiseHeatMapDataItemValueChanged(index, valueMember);
                return;
            }

            if (e.PropertyName == HeatMapItem.HeaderPropertyName)
            {
                var dataItem = sender as HeatMapItem;
                var index = this.projectedItemToIndex[dataItem];
                this.RaiseHeatMapDataItemHeaderChanged(index);
            }
        }

        #region event methods
        private void RaiseHeatMapDataItemValueChanged(int index, string valueMember)
        {
            var handler = this.HeatMapDataItemValueChanged;
            if (handler == null)
            {
                return;
            }
            handler(this, new HeatMapItemValueChangedEventArgs(index, valueMember));
        }

        private void RaiseHeatMapDataItemHeaderChanged(int index)
        {
            var handler = this.HeatMapDataItemHeaderChanged;
            if (handler == null)
            {
                return;
            }
            handler(this, new HeatMapItemHeaderChangedEventArgs(index));
        }
        #endregion even methods
    }
}
