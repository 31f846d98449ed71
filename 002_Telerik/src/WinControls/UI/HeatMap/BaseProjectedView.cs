/*
 * Wraps a HeatMapDataItemCollection and listens to its CollectionChanged event. For an Add it
 * calls OnAddedNew once per new item, in NewItems order, so subclasses can set up each added item;
 * other actions are left to overrides of OnCollectionChanged. Dispose detaches the handler and
 * clears the reference, so Items is null afterwards.
 */
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI.HeatMap
{
    internal class BaseProjectedView
    {
        private HeatMapDataItemCollection items;

        public BaseProjectedView(HeatMapDataItemCollection items)
        {
            this.items = items;
            this.items.CollectionChanged += new NotifyCollectionChangedEventHandler(OnCollectionChanged);
        }

        public HeatMapDataItemCollection Items
        {
            get { return this.items; }
        }

        public virtual void Dispose()
        {
            items.CollectionChanged -= new NotifyCollectionChangedEventHandler(OnCollectionChanged);
            items = null;
        }

        protected virtual void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (HeatMapDataItem addedItem in e.NewItems)
                {
                    OnAddedNew(addedItem);
                }
            }
        }

        protected virtual void OnAddedNew(HeatMapDataItem addedItem)
        {
            
        }
    }
}
