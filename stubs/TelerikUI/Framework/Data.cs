// Stands in for the data layer of Telerik UI for WinForms (Telerik.WinControls.Data): list sources, collection views, descriptors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.Data
{
    public interface IReadOnlyCollection<T> : IEnumerable<T>
    {
        int Count { get; }
        T this[int index] { get; }
        bool Contains(T value);
        void CopyTo(T[] array, int index);
        int IndexOf(T value);
    }

    public enum NotifyCollectionChangedAction { Add, Remove, Replace, Move, Reset, Batch, ItemChanging, ItemChanged }

    public partial class NotifyCollectionChangedEventArgs : EventArgs
    {
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action) : this(action, null, null, -1, -1) { }

        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList newItems, IList oldItems, int newStartingIndex, int oldStartingIndex)
        {
            this.Action = action;
            this.NewItems = newItems;
            this.OldItems = oldItems;
            this.NewStartingIndex = newStartingIndex;
            this.OldStartingIndex = oldStartingIndex;
        }

        public NotifyCollectionChangedAction Action { get; private set; }
        public IList NewItems { get; private set; }
        public IList OldItems { get; private set; }
        public int NewStartingIndex { get; private set; }
        public int OldStartingIndex { get; private set; }
    }

    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);

    public interface INotifyCollectionChanged
    {
        event NotifyCollectionChangedEventHandler CollectionChanged;
    }

    /// <summary>An item whose fields come from a bound record.</summary>
    public interface IDataItem
    {
        object DataBoundItem { get; set; }
        int FieldCount { get; }
        object this[string name] { get; set; }
        object this[int index] { get; set; }
        int IndexOf(string name);
    }

    /// <summary>The owner that makes the items of a bound list source.</summary>
    public interface IDataItemSource
    {
        BindingContext BindingContext { get; }
        event EventHandler BindingContextChanged;
        IDataItem NewItem();
        void Initialize();
        void MetadataChanged(PropertyDescriptor pd);
        void BindingComplete();
    }

    /// <summary>A collection that reports its changes; BeginUpdate/EndUpdate turn a batch into one Reset.</summary>
    public partial class ObservableCollection<T> : Collection<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private int updateCount;

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        public void BeginUpdate() { this.updateCount++; }

        public void EndUpdate(bool notify)
        {
            if (this.updateCount > 0) { this.updateCount--; }
            if (notify && this.updateCount == 0) { this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            this.Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new[] { item }, null, index, -1));
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            this.Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, null, new[] { item }, -1, index));
        }

        protected override void SetItem(int index, T item)
        {
            T old = this[index];
            base.SetItem(index, item);
            this.Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, new[] { item }, new[] { old }, index, index));
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void Notify(NotifyCollectionChangedEventArgs e)
        {
            if (this.updateCount == 0) { this.OnCollectionChanged(e); }
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (this.PropertyChanged != null) { this.PropertyChanged(this, new PropertyChangedEventArgs("Count")); }
            if (this.CollectionChanged != null) { this.CollectionChanged(this, e); }
        }
    }

    /// <summary>
    /// A list of items, either added directly or made by the owner for each record of DataSource
    /// (the record becomes the item's DataBoundItem); a view over the same items reports the changes.
    /// </summary>
    public partial class RadListSource<T> : ObservableCollection<T>, IDisposable
    {
        private readonly IDataItemSource source;
        private readonly RadCollectionView<T> view;
        private object dataSource;

        public RadListSource() : this(null) { }

        public RadListSource(IDataItemSource source, object mappingInfo) : this(source) { }

        public RadListSource(IDataItemSource source)
        {
            this.source = source;
            this.view = new RadCollectionView<T>(this);
        }

        public RadCollectionView<T> CollectionView { get { return this.view; } }
        public bool IsDataBound { get { return this.dataSource != null; } }

        /// <summary>The item at an index as a data item.</summary>
        public new IDataItem this[int index] { get { return (IDataItem)(object)base[index]; } }

        /// <summary>The properties of the bound records.</summary>
        public PropertyDescriptorCollection BoundProperties
        {
            get { return this.dataSource != null ? ListBindingHelper.GetListItemProperties(this.dataSource) : PropertyDescriptorCollection.Empty; }
        }

        public object GetBoundValue(object dataBoundItem, string propertyName)
        {
            PropertyDescriptor property = this.BoundProperties.Find(propertyName, true);
            return property != null && dataBoundItem != null ? property.GetValue(dataBoundItem) : null;
        }

        public void SetBoundValue(IDataItem item, string propertyName, object value)
        {
            PropertyDescriptor property = this.BoundProperties.Find(propertyName, true);
            if (property != null && item.DataBoundItem != null) { property.SetValue(item.DataBoundItem, value); }
        }

        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                this.Bind();
            }
        }

        private void Bind()
        {
            this.BeginUpdate();
            this.Clear();
            IEnumerable records = this.dataSource != null ? ListBindingHelper.GetList(this.dataSource) as IEnumerable : null;
            if (records != null && this.source != null)
            {
                foreach (object record in records)
                {
                    IDataItem item = this.source.NewItem();
                    item.DataBoundItem = record;
                    this.Add((T)item);
                }
            }
            this.EndUpdate(true);
            if (this.source != null && this.dataSource != null)
            {
                this.source.Initialize();
                this.source.BindingComplete();
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            this.view.OnSourceChanged(e);
        }

        public void Dispose() { this.Clear(); }
    }

    /// <summary>The items of a list source in source order.</summary>
    public partial class RadCollectionView<T> : IReadOnlyCollection<T>, INotifyCollectionChanged
    {
        private readonly IList<T> source;

        public RadCollectionView(IList<T> source) { this.source = source; }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public bool ChangeCurrentOnAdd { get; set; }
        public int Count { get { return this.source.Count; } }
        public T this[int index] { get { return this.source[index]; } }
        public bool Contains(T value) { return this.source.Contains(value); }
        public void CopyTo(T[] array, int index) { this.source.CopyTo(array, index); }
        public int IndexOf(T value) { return this.source.IndexOf(value); }
        public IEnumerator<T> GetEnumerator() { return this.source.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }

        internal void OnSourceChanged(NotifyCollectionChangedEventArgs e)
        {
            if (this.CollectionChanged != null) { this.CollectionChanged(this, e); }
        }
    }

    public partial class SortDescriptor
    {
        public SortDescriptor(string propertyName, ListSortDirection direction)
        {
            this.PropertyName = propertyName;
            this.Direction = direction;
        }

        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    public partial class GroupDescriptor
    {
        private readonly Collection<SortDescriptor> groupNames = new Collection<SortDescriptor>();
        public Collection<SortDescriptor> GroupNames { get { return this.groupNames; } }
    }
}
