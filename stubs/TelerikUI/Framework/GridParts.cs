// Stands in for the grid model of Telerik UI for WinForms that the fragments' grid parts use: row infos with
// hierarchy views, templates with their data view and row indexer, summary items, view-change notifications.
// Partial: the SELVETIA grid control's parts of these types live beside them.
using System;
using System.Collections.Generic;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    /// <summary>A view over items that processes the changes of its source.</summary>
    public partial class RadDataView<T> : ObservableCollection<T>
    {
        public RadDataView(IEnumerable<T> items)
        {
            foreach (T item in items) { this.Items.Add(item); }
        }

        /// <summary>Whether the view groups its items.</summary>
        public bool HasGroup { get; protected set; }

        /// <summary>Applies a change of the source to the view.</summary>
        public void Process(NotifyCollectionChangedEventArgs args) { this.ProcessCollectionChanged(args); }

        protected virtual void ProcessCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (T item in args.NewItems) { this.Add(item); }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (T item in args.OldItems) { this.Remove(item); }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    this.Clear();
                    break;
            }
        }
    }
}

namespace Telerik.WinControls.UI
{
    public enum ViewChangedAction { Add, Remove, Reset, DataChanged }

    public partial class DataViewChangedEventArgs : EventArgs
    {
        public DataViewChangedEventArgs(ViewChangedAction action) { this.Action = action; }
        public ViewChangedAction Action { get; private set; }
    }

    public partial class GridViewRowInfo { }
    public partial class GridViewCellInfo { }
    public partial class GridViewDataRowInfo : GridViewRowInfo { public GridViewDataRowInfo() { } }

    /// <summary>A row with child views (one per child template), each with its rows.</summary>
    public partial class GridViewHierarchyRowInfo : GridViewDataRowInfo
    {
        private readonly List<GridViewInfo> views = new List<GridViewInfo>();
        public IList<GridViewInfo> Views { get { return this.views; } }
    }

    public partial class GridViewInfo
    {
        private readonly List<GridViewRowInfo> childRows = new List<GridViewRowInfo>();
        public IList<GridViewRowInfo> ChildRows { get { return this.childRows; } }
    }

    /// <summary>The rows of a template in view order.</summary>
    public partial class GridDataViewIndexer
    {
        private readonly List<GridViewRowInfo> items = new List<GridViewRowInfo>();
        public IList<GridViewRowInfo> Items { get { return this.items; } }
    }

    public partial class GridDataView : RadDataView<GridViewRowInfo>
    {
        private readonly GridDataViewIndexer indexer = new GridDataViewIndexer();
        private readonly GridView.Selection.GroupBuilder groupBuilder = new GridView.Selection.GroupBuilder();
        public GridView.Selection.GroupBuilder GroupBuilder { get { return this.groupBuilder; } }
        public GridDataView() : base(new GridViewRowInfo[0]) { }
        public GridDataViewIndexer Indexer { get { return this.indexer; } }
    }

    public partial class GridViewTemplate
    {
        private RadDataView<GridViewRowInfo> dataView;

        public event EventHandler<DataViewChangedEventArgs> ViewChanged;

        public bool CaseSensitive { get; set; }
        public RadDataView<GridViewRowInfo> DataView { get { return this.dataView ?? (this.dataView = new GridDataView()); } }

        public virtual void OnViewChanged(object sender, DataViewChangedEventArgs e)
        {
            if (this.ViewChanged != null) { this.ViewChanged(sender, e); }
        }
    }

    public partial class MasterGridViewTemplate : GridViewTemplate { }

    /// <summary>A summary (aggregate) of a column shown in a summary row.</summary>
    public partial class GridViewSummaryItem
    {
        public string Name { get; set; }
        public GridViewTemplate Template { get; set; }
    }

    public partial class GridCellElement : LightVisualElement { }
}

namespace Telerik.WinControls.UI
{
    public partial class RadGridView : System.Windows.Forms.DataGridView { }

    public partial class GridViewColumn { }

    public partial class GridViewRowInfo
    {
        private readonly List<GridViewRowInfo> childRows = new List<GridViewRowInfo>();
        private bool isSelected;
        private bool isVisible = true;

        public GridViewRowInfo() { }

        public event EventHandler IsSelectedChanged;

        /// <summary>A row of the grid control keeps its selection and visibility on its DataGridView row.</summary>
        public bool IsSelected
        {
            get { return this.Row != null ? this.Row.Selected : this.isSelected; }
            set
            {
                if (this.IsSelected == value || (value && !this.CanBeSelected)) { return; }
                if (this.Row != null) { this.Row.Selected = value; } else { this.isSelected = value; }
                if (this.ViewInfo != null)
                {
                    IList<GridViewRowInfo> selected = this.ViewInfo.TableHeaderRow.SelectedRows;
                    if (value) { selected.Add(this); } else { selected.Remove(this); }
                }
                if (this.IsSelectedChanged != null) { this.IsSelectedChanged(this, EventArgs.Empty); }
            }
        }

        public bool CanBeSelected { get; set; } = true;
        public bool IsVisible
        {
            get { return this.Row != null ? this.Row.Visible : this.isVisible; }
            set { if (this.Row != null) { this.Row.Visible = value; } else { this.isVisible = value; } }
        }
        public IList<GridViewRowInfo> ChildRows { get { return this.childRows; } }
        public bool HasChildRows() { return this.childRows.Count > 0; }
        public GridViewRowInfo Parent { get; set; }
        public GridViewTemplate ViewTemplate { get; set; }
        public GridViewInfo ViewInfo { get; set; }
    }

    public partial class GridViewGroupRowInfo : GridViewRowInfo { }
    public partial class GridViewNewRowInfo : GridViewRowInfo { }
    public partial class GridViewFilteringRowInfo : GridViewRowInfo { }
    public partial class GridViewSummaryRowInfo : GridViewRowInfo { }

    /// <summary>The header row of a view; it tracks the view's selected rows.</summary>
    public partial class GridViewTableHeaderRowInfo : GridViewRowInfo
    {
        private readonly List<GridViewRowInfo> selectedRows = new List<GridViewRowInfo>();
        public IList<GridViewRowInfo> SelectedRows { get { return this.selectedRows; } }
    }


    public partial class GridViewTemplate
    {
        public MasterGridViewTemplate MasterTemplate { get { return this as MasterGridViewTemplate; } }
        public GridViewInfo MasterViewInfo { get; set; }
    }

    public partial class MasterGridViewTemplate
    {
        private readonly EventDispatcher eventDispatcher = new EventDispatcher();
        private readonly System.Collections.ObjectModel.Collection<GroupDescriptor> groupDescriptors = new System.Collections.ObjectModel.Collection<GroupDescriptor>();

        public EventDispatcher EventDispatcher { get { return this.eventDispatcher; } }
        public bool EnablePaging { get; set; }
        public bool EnableGrouping { get; set; }
        public System.Collections.ObjectModel.Collection<GroupDescriptor> GroupDescriptors { get { return this.groupDescriptors; } }
    }

    /// <summary>Raises grid events by key to their listeners; a suspended event is not raised.</summary>
    public partial class EventDispatcher
    {
        public static readonly object SelectionChanging = new object();
        public static readonly object SelectionChanged = new object();

        private readonly Dictionary<object, Delegate> listeners = new Dictionary<object, Delegate>();
        private readonly Dictionary<object, int> suspended = new Dictionary<object, int>();

        public void AddListener<T>(object eventKey, EventHandler<T> handler) where T : EventArgs
        {
            Delegate existing;
            this.listeners.TryGetValue(eventKey, out existing);
            this.listeners[eventKey] = Delegate.Combine(existing, handler);
        }

        public void RaiseEvent<T>(object eventKey, object sender, T args) where T : EventArgs
        {
            int count;
            if (this.suspended.TryGetValue(eventKey, out count) && count > 0) { return; }
            Delegate handler;
            if (this.listeners.TryGetValue(eventKey, out handler) && handler != null) { handler.DynamicInvoke(sender, args); }
        }

        public void SuspendEvent(object eventKey)
        {
            int count;
            this.suspended.TryGetValue(eventKey, out count);
            this.suspended[eventKey] = count + 1;
        }

        public void ResumeEvent(object eventKey)
        {
            int count;
            if (this.suspended.TryGetValue(eventKey, out count) && count > 0) { this.suspended[eventKey] = count - 1; }
        }
    }

    public partial class GridViewSelectionCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public GridViewSelectionCancelEventArgs(IList<GridViewRowInfo> rows, GridViewColumn column)
        {
            this.Rows = rows;
            this.Column = column;
        }
        public IList<GridViewRowInfo> Rows { get; private set; }
        public GridViewColumn Column { get; private set; }
    }

    public partial class GridRowElement : LightVisualElement
    {
        private GridViewRowInfo rowInfo;

        /// <summary>The row shown; its selection changes are reported as IsSelected changes.</summary>
        public GridViewRowInfo RowInfo
        {
            get { return this.rowInfo; }
            set
            {
                if (this.rowInfo != null) { this.rowInfo.IsSelectedChanged -= this.RowInfo_IsSelectedChanged; }
                this.rowInfo = value;
                if (value != null) { value.IsSelectedChanged += this.RowInfo_IsSelectedChanged; }
                this.OnNotifyPropertyChanged("IsSelected");
            }
        }

        public bool IsSelected { get { return this.rowInfo != null && this.rowInfo.IsSelected; } }

        private void RowInfo_IsSelectedChanged(object sender, EventArgs e) { this.OnNotifyPropertyChanged("IsSelected"); }
    }

    /// <summary>A grid cell: the element of one column in one row element, attached to the column.</summary>
    public partial class GridCellElement
    {
        protected RadGridView gridView;

        public GridCellElement(GridViewColumn column, GridRowElement row) { this.Initialize(column, row); }

        private GridViewRowInfo rowInfo;
        public GridViewColumn ColumnInfo { get; internal set; }
        public GridRowElement RowElement { get; private set; }
        public GridViewRowInfo RowInfo
        {
            get { return this.rowInfo ?? (this.RowElement != null ? this.RowElement.RowInfo : null); }
            internal set { this.rowInfo = value; }
        }
        public GridViewTemplate ViewTemplate { get { return this.RowInfo != null ? this.RowInfo.ViewTemplate : null; } }
        public MasterGridViewTemplate MasterTemplate { get { return this.ViewTemplate != null ? this.ViewTemplate.MasterTemplate : null; } }
        public RadElement GridViewElement { get { return this.ElementTree != null ? this.ElementTree.RootElement : null; } }
        public RadGridView GridControl { get { return this.gridView; } set { this.gridView = value; } }
        public virtual object Value { get; set; }
        protected virtual bool CanUpdateInfo { get { return this.RowInfo != null; } }

        public virtual void Initialize(GridViewColumn column, GridRowElement row)
        {
            this.ColumnInfo = column;
            this.RowElement = row;
        }

        public virtual void Attach(GridViewColumn data, object context)
        {
            this.ColumnInfo = data;
            GridRowElement row = context as GridRowElement;
            if (row != null) { this.RowElement = row; }
            if (this.CanUpdateInfo) { this.UpdateInfo(); }
        }

        public virtual void Detach() { this.ColumnInfo = null; }

        public virtual void UpdateInfo() { }
    }

    public partial class GridVirtualizedCellElement : GridCellElement
    {
        public GridVirtualizedCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public partial class GridRowHeaderCellElement : GridCellElement
    {
        public GridRowHeaderCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    /// <summary>Walks the rows of a view in order.</summary>
    public partial class GridTraverser : System.Collections.IEnumerator
    {
        public enum TraversalModes { AllRows, ScrollableRows }

        private readonly GridViewInfo viewInfo;
        private int index = -1;

        public GridTraverser(GridViewInfo viewInfo) { this.viewInfo = viewInfo; }

        public TraversalModes TraversalMode { get; set; }
        public bool ProcessHiddenRows { get; set; }
        public bool ProcessHierarchy { get; set; }

        public object Current { get { return this.index >= 0 && this.index < this.viewInfo.ChildRows.Count ? this.viewInfo.ChildRows[this.index] : null; } }

        public bool MoveNext()
        {
            do { this.index++; }
            while (this.index < this.viewInfo.ChildRows.Count && !this.ProcessHiddenRows && !this.viewInfo.ChildRows[this.index].IsVisible);
            return this.index < this.viewInfo.ChildRows.Count;
        }

        public void Reset() { this.index = -1; }
    }

    public partial class PrintGridTraverser : GridTraverser
    {
        public PrintGridTraverser(GridViewInfo viewInfo) : base(viewInfo) { }
    }
}

namespace Telerik.WinControls.UI.StateManagers
{
    public partial class GridMergeCellElementStateManager : Styles.ItemStateManagerFactory { }
}

namespace Telerik.WinControls.Elements { internal static class ElementsNamespace { } }

namespace Telerik.WinControls.UI.GridView.Selection
{
    /// <summary>The groups a grouped view builds: each group row with its rows.</summary>
    public partial class GroupBuilder
    {
        private readonly GroupCollection groups = new GroupCollection();
        public GroupCollection Groups { get { return this.groups; } }
    }

    public partial class GroupCollection
    {
        private readonly List<GridViewGroupRowInfo> groupList = new List<GridViewGroupRowInfo>();
        public IList<GridViewGroupRowInfo> GroupList { get { return this.groupList; } }
    }

    /// <summary>Walks the rows of the groups in order, each group row's rows after it.</summary>
    public partial class PagedGroupedTraverser : System.Collections.IEnumerator
    {
        private readonly IList<GridViewGroupRowInfo> groups;
        private IEnumerator<GridViewRowInfo> rows;

        public PagedGroupedTraverser(IList<GridViewGroupRowInfo> groups) { this.groups = groups; this.Reset(); }

        public object Current { get { return this.rows.Current; } }
        public bool MoveNext() { return this.rows.MoveNext(); }
        public void Reset() { this.rows = System.Linq.Enumerable.SelectMany(this.groups, g => g.ChildRows).GetEnumerator(); }
    }
}
