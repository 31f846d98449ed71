/*
 * Defines the objects that turn bound data into a heatmap grid. HeatMapDefinition owns a list
 * source for the bound data and a collection of data items. It hands every cell, count and color
 * query to an abstract IHeatMapSource, then forwards that source's change notifications to the
 * owning heatmap element after refreshing the element's cached bounds, legend, hovered cell and
 * selected cell. MemberDefinitionBase keeps a member source in step with an observable
 * MemberMappingsCollection, applying each add, remove, replace, move and reset to it by index.
 * HorizontalDefinition reads columns from the mappings, and VerticalDefinition reads rows from
 * them.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Specialized;
using System.Data;
using Telerik.WinControls.Drawing;
using Telerik.WinControls.Data;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Themes;
using NotifyCollectionChangedAction = System.Collections.Specialized.NotifyCollectionChangedAction;
using NotifyCollectionChangedEventArgs = System.Collections.Specialized.NotifyCollectionChangedEventArgs;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// Base for heatmap data definitions. It is also the IDataItemSource of its own RadListSource,
    /// so the list source calls NewItem and Initialize on this object while binding. Derived
    /// classes supply the Source that answers all value, item and count queries.
    /// </summary>
    [ToolboxItem(false)]
    public abstract class HeatMapDefinition : Component, Telerik.WinControls.Data.IDataItemSource
    {
        /// <summary>
        /// Built once in the constructor and exposed only through the explicit
        /// IDataItemSource.BindingContext; nothing here replaces it.
        /// </summary>
        private System.Windows.Forms.BindingContext bindingContext;
        /// <summary>
        /// Created through the virtual CreateListSource and disposed in Dispose; its Reset
        /// notifications rebuild the heatmap.
        /// </summary>
        private Telerik.WinControls.Data.RadListSource<Telerik.WinControls.UI.HeatMapDataItem> listSource;
        /// <summary>
        /// Created with this definition as its owner; it replaces itself only through the Items
        /// setter, which then re-runs OnItemsChanged.
        /// </summary>
        private Telerik.WinControls.UI.HeatMapDataItemCollection items;

        /// <summary>
        /// A light forecolor to be used for some cells.
        /// </summary>
        internal static Color LightForeColor = Color.White;
        /// <summary>
        /// Returned by GetForeColor for backgrounds whose perceived brightness is above 0.5;
        /// LightForeColor is returned otherwise.
        /// </summary>
        internal static Color DarkForeColor = Color.Black;

        /// <summary>
        /// Gets the source of the data of the heatmap.
        /// </summary>
        protected internal abstract IHeatMapSource Source { get; }

        /// <summary>
        /// Gets the row header of a specified row.
        /// </summary>
        /// <param name="index"></param>
        public abstract object GetRowHeader(int index);

        internal abstract string GetRowHeaderName(int index);
        internal abstract string GetColumnHeaderName(int index);
        internal abstract string GetValueMemberName(CellIndex index);

        /// <summary>
        /// Gets the column header of a specified column
        /// </summary>
        /// <param name="index"></param>
        public abstract object GetColumnHeader(int index);

        /// <summary>
        /// Gets a color (integer, ARGB) of the cell with the specified indices.
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        public abstract int GetColor(int rowIndex, int columnIndex);

        /// <summary>
        /// Called after the HeatMap's rows and columns being reset.
        /// </summary>
        protected abstract void OnItemsChanged();

        /// <summary>
        /// Creates a data item to be displayed in the HeatMap. Base classes can override this method to return
        /// a data item of their own.
        /// </summary>
        /// <returns></returns>
        protected abstract HeatMapDataItem CreateDataItem();

        /// <summary>
        /// Both factory calls are virtual and run before any derived constructor body, so an
        /// override must not depend on fields that a derived class sets in its own constructor.
        /// </summary>
        protected HeatMapDefinition()
        {
            this.bindingContext = this.CreateBindingContext();
            this.listSource = this.CreateListSource();
            // Only Reset actions are acted on (see ListSource_CollectionChanged); a rebind of the
            // data source reaches the heatmap through this subscription.
            this.listSource.CollectionChanged += new Telerik.WinControls.Data.NotifyCollectionChangedEventHandler(this.ListSource_CollectionChanged);
            this.items = new Telerik.WinControls.UI.HeatMapDataItemCollection(this);
        }

        /// <summary>
        /// Detaches from the owner element so a disposed definition no longer updates it, then
        /// unhooks and disposes the list source it created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            //dereference the Heatmap
            this.Owner = null;

            if (this.listSource != null)
            {
                // A new delegate built from the same target and method compares equal to the one
                // added in the constructor, so this removal works.
                this.listSource.CollectionChanged -= new Telerik.WinControls.Data.NotifyCollectionChangedEventHandler(this.ListSource_CollectionChanged);
                this.listSource.Dispose();
            }
        }

        /// <summary>
        /// A reference to the RadHeatMap which owns this HeatMapDefinition.
        /// </summary>
        internal RadHeatMapElement Owner { get; set; }

        /// <summary>
        /// Occurs when a new data item is created.
        /// </summary>
        public event HeatMapItemCreatingEventHandler ItemCreating;

        /// <summary>
        /// Occurs when the data item is bound to data.
        /// </summary>
        public event HeatMapItemEventHandler ItemDataBound;

        /// <summary>
        /// Occurs before the cells of the heatmap are reset.
        /// </summary>
        internal event EventHandler Resetting;

        /// <summary>
        /// Occurs after the cells of the heatmap are reset.
        /// </summary>
        internal event EventHandler Reset;

        /// <summary>
        /// Occurs when the number of rows rises or falls behind a specified number.
        /// </summary>
        internal event EventHandler RowsChanging;

        /// <summary>
        /// Occurs when the number of rows rises or falls behind a specified number.
        /// </summary>
        internal event EventHandler<TableChangedEventArgs> RowsChanged;

        /// <summary>
        /// Occurs when the number of columns rises or falls behind a specified number.
        /// </summary>
        internal event EventHandler ColumnsChanging;

        /// <summary>
        /// Occurs when the number of columns rises or falls behind a specified number.
        /// </summary>
        internal event EventHandler<TableChangedEventArgs> ColumnsChanged;

        /// <summary>
        /// Occurs when the color of a cell changes.
        /// </summary>
        internal event EventHandler<ColorChangedEventArgs> ColorChanged;

        /// <summary>
        /// Occurs when a row header changes.
        /// </summary>
        internal event EventHandler<HeaderChangedEventArgs> RowHeaderChanged;

        /// <summary>
        /// Occurs when a column header changes.
        /// </summary>
        internal event EventHandler<HeaderChangedEventArgs> ColumnHeaderChanged;

        /// <summary>
        /// Gets or sets a value that specifies the data source.
        /// </summary>
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [AttributeProvider(typeof(System.ComponentModel.IListSource))]
        [Browsable(true)]
        [Category("Data")]
        [Description("Gets or sets the data source.")]
        public object DataSource
        {
            get
            {
                return this.listSource.DataSource;
            }
            set
            {
                // Compares object references, so assigning the instance that is already bound
                // causes no rebind.
                if (this.DataSource == value)
                {
                    return;
                }
                this.listSource.DataSource = value;
            }
        }

        /// <summary>
        /// Gets the source of the items.
        /// </summary>
        [Browsable(false)]
        [Description("Gets the source of the items.")]
        public Telerik.WinControls.Data.RadListSource<HeatMapDataItem> ListSource
        {
            get
            {
                return this.listSource;
            }
        }

        /// <summary>
        /// Gets the DataView collection
        /// </summary>
        [Browsable(false)]
        [Description("Gets the DataView collection")]
        public Telerik.WinControls.Data.RadCollectionView<HeatMapDataItem> DataView
        {
            get
            {
                // The list source's view over the bound items, as opposed to Items, which is the
                // definition's own collection.
                return this.ListSource.CollectionView;
            }
        }

        /// <summary>
        /// Gets a collection of <see cref="HeatMapDataItem"/> objects which represent the data
        /// in RadHeatMap.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("Data")]
        [Description("Gets a collection of HeatMapDataItem objects which represent the items in RadHeatMap.")]
        public Telerik.WinControls.UI.HeatMapDataItemCollection Items
        {
            get
            {
                return this.items;
            }
            protected internal set
            {
                // Reassigning the same collection is ignored; a different one triggers
                // OnItemsChanged and then UpdateOwnerProperties.
                if (this.items == value)
                {
                    return;
                }
                this.items = value;
                this.ItemsPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the number of rows.
        /// </summary>
        public int RowsCount
        {
            get
            {
                // Both counts come from Source, so their meaning (data items or mappings along
                // each axis) depends on the derived definition.
                return this.Source.RowsCount;
            }
        }

        /// <summary>
        /// Gets the number of columns.
        /// </summary>
        public int ColumnsCount
        {
            get
            {
                return this.Source.ColumnsCount;
            }
        }

        /// <summary>
        /// Virtual so a derived definition can supply its own context; it is called from the base
        /// constructor.
        /// </summary>
        protected virtual System.Windows.Forms.BindingContext CreateBindingContext()
        {
            return new System.Windows.Forms.BindingContext();
        }

        protected virtual Telerik.WinControls.Data.RadListSource<HeatMapDataItem> CreateListSource()
        {
            return new RadListSource<HeatMapDataItem>(this);
        }

        /// <summary>
        /// Add, remove and other fine-grained actions are ignored here; only a full reset re-runs
        /// OnItemsChanged.
        /// </summary>
        private void ListSource_CollectionChanged(object sender, Telerik.WinControls.Data.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Reset)
            {
                this.InitializeHeatMap();
            }
        }

        /// <summary>
        /// Handlers may replace args.Item; NewItem then adopts the replacement.
        /// </summary>
        protected virtual void OnDataItemCreating(Telerik.WinControls.UI.HeatMapItemCreatingEventArgs args)
        {
            if (this.ItemCreating != null)
            {
                this.ItemCreating(this, args);
            }
        }

        /// <summary>
        /// Wraps the item in event args so the overridable OnItemDataBound and its subscribers
        /// receive it.
        /// </summary>
        internal void OnItemDataBound(HeatMapDataItem item)
        {
            this.OnItemDataBound(new HeatMapItemEventArgs(item));
        }

        protected virtual void OnItemDataBound(Telerik.WinControls.UI.HeatMapItemEventArgs args)
        {
            if (this.ItemDataBound != null)
            {
                this.ItemDataBound(this, args);
            }
        }

        /// <summary>
        /// Resetting handlers run before the owner's bounds, legend and cell indices are refreshed,
        /// and Reset handlers run after, so the latter see the updated element state.
        /// </summary>
        internal void RaiseReset()
        {
            if (this.Resetting != null)
            {
                this.Resetting(this, EventArgs.Empty);
            }

            this.UpdateOwnerProperties();

            if (this.Reset != null)
            {
                this.Reset(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Same order as RaiseReset: the parameterless Changing event, then the owner refresh, then
        /// the Changed event carrying the table change details.
        /// </summary>
        internal void RaiseRowsChanged(TableChangedEventArgs e)
        {
            if (this.RowsChanging != null)
            {
                this.RowsChanging(this, EventArgs.Empty);
            }

            this.UpdateOwnerProperties();

            if (this.RowsChanged != null)
            {
                this.RowsChanged(this, e);
            }
        }

        /// <summary>
        /// Mirrors RaiseRowsChanged for the column axis.
        /// </summary>
        internal void RaiseColumnsChanged(TableChangedEventArgs e)
        {
            if (this.ColumnsChanging != null)
            {
                this.ColumnsChanging(this, EventArgs.Empty);
            }

            this.UpdateOwnerProperties();

            if (this.ColumnsChanged != null)
            {
                this.ColumnsChanged(this, e);
            }
        }

        /// <summary>
        /// Color and header changes do not touch the owner's bounds or legend; they are only
        /// forwarded.
        /// </summary>
        internal void RaiseColorChanged(ColorChangedEventArgs e)
        {
            if (this.ColorChanged != null)
            {
                this.ColorChanged(this, e);
            }
        }

        internal void RaiseRowHeaderChanged(HeaderChangedEventArgs e)
        {
            if (this.RowHeaderChanged != null)
            {
                this.RowHeaderChanged(this, e);
            }
        }

        internal void RaiseColumnHeaderChanged(HeaderChangedEventArgs e)
        {
            if (this.ColumnHeaderChanged != null)
            {
                this.ColumnHeaderChanged(this, e);
            }
        }

        /// <summary>
        /// Gets a value of the cell specified by the cell-index.
        /// </summary>
        /// <param name="cellIndex"></param>
        public double GetValue(CellIndex cellIndex)
        {
            return this.GetValue(cellIndex.RowIndex, cellIndex.ColumnIndex);
        }

        /// <summary>
        /// Gets a value of the cell specified by the cell's indices.
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        public double GetValue(int rowIndex, int columnIndex)
        {
            return this.Source.GetValue(rowIndex, columnIndex);
        }

        /// <summary>
        /// Gets the data item of the cell specified by the cell-index.
        /// </summary>
        /// <param name="cellIndex"></param>
        public HeatMapDataItem GetDataItem(CellIndex cellIndex)
        {
            // Header and empty cell indices have no data item, so null is returned instead of
            // querying Source with them.
            if (cellIndex.IsDataCell)
            {
                return this.GetDataItem(cellIndex.RowIndex, cellIndex.ColumnIndex);
            }

            return null;
        }

        /// <summary>
        /// Gets the data item of the cell specified by the cell's indices.
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        public HeatMapDataItem GetDataItem(int rowIndex, int columnIndex)
        {
            return this.Source.GetDataItem(rowIndex, columnIndex);
        }

        /// <summary>
        /// Gets a color of the cell specified by the cell-index.
        /// </summary>
        /// <param name="cellIndex"></param>
        public int GetColor(CellIndex cellIndex)
        {
            // Uses the indices as they are, without the IsDataCell check that
            // GetDataItem(CellIndex) applies.
            return this.GetColor(cellIndex.RowIndex, cellIndex.ColumnIndex);
        }

        /// <summary>
        /// Gets a suitable forecolor given a cell's backcolor.
        /// </summary>
        public virtual Color GetForeColor(Color backColor)
        {
            // Counting the perceptive luminance - human eye favors green color... 
            var brightness = ((0.299 * backColor.R) + (0.587 * backColor.G) + (0.114 * backColor.B)) / 255;

            // The weights 0.299, 0.587 and 0.114 give perceived brightness on a 0 to 1 scale. For
            // example, (255, 196, 92) gives (76.245 + 115.052 + 10.488) / 255 ≈ 0.79, so
            // DarkForeColor is used; (237, 69, 6) gives about 0.44, so LightForeColor is used.
            return brightness > 0.5 ? DarkForeColor : LightForeColor;
        }

        /// <summary>
        /// Called when the data items (rows and columns) have changed.
        /// </summary>
        protected internal void ItemsPropertyChanged()
        {
            // Derived classes rebuild their source first, so the owner refresh that follows reads
            // the new rows and columns.
            this.OnItemsChanged();

            this.UpdateOwnerProperties();
        }

        /// <summary>
        /// Updates related heatmap members (e.g. highlighted cell, selected cell, etc.)
        /// </summary>
        internal void UpdateOwnerProperties()
        {
            // Before the definition is attached to an element, and after Dispose, there is nothing
            // to update.
            if (this.Owner == null)
            {
                return;
            }

            // Bounds and legend are refreshed on every change, even when no hovered or selected
            // index needs clearing.
            this.Owner.UpdateCachedBounds();
            this.Owner.ResetLegendItems();

            // With no items, no cell can still be valid, so both indices are cleared without
            // looking them up.
            if (this.Items == null || this.Items.Count == 0)
            {
                this.Owner.HoveredCellIndex = CellIndex.Empty;
                this.Owner.SelectedCellIndex = CellIndex.Empty;
                return;
            }

            // Resolves the data items now under the stored indices; a non-data index yields null
            // and is then left alone.
            HeatMapDataItem highlighted = this.GetDataItem(this.Owner.HoveredCellIndex);
            HeatMapDataItem selected = this.GetDataItem(this.Owner.SelectedCellIndex);

            // Any item still found in Items is cleared from the local variable, meaning its index
            // is kept.
            foreach (HeatMapDataItem item in this.Items)
            {
                if (highlighted == item)
                {
                    highlighted = null;
                }
                if (selected == item)
                {
                    selected = null;
                }
            }

            // A non-null value here means the item under the hovered index is no longer in Items,
            // so the stale index is dropped.
            if (highlighted != null)
            {
                this.Owner.HoveredCellIndex = CellIndex.Empty;
            }

            if (selected != null)
            {
                this.Owner.SelectedCellIndex = CellIndex.Empty;
            }
        }

        /// <summary>
        /// Forces HeatMap to initialize its items.
        /// </summary>
        public void InitializeHeatMap()
        {
            // Re-runs only OnItemsChanged; the owner refresh follows from the change events that
            // the rebuilt source raises.
            this.OnItemsChanged();
        }

        /// <summary>
        /// Always the context created in the constructor.
        /// </summary>
        System.Windows.Forms.BindingContext Telerik.WinControls.Data.IDataItemSource.BindingContext
        {
            get
            {
                return this.bindingContext;
            }
        }

        /// <summary>
        /// The binding context never changes, so subscriptions are accepted and discarded.
        /// </summary>
        event EventHandler Telerik.WinControls.Data.IDataItemSource.BindingContextChanged { add { } remove { } }

        /// <summary>
        /// Called by the list source for each item it creates. The item gets its owner before
        /// ItemCreating fires, so handlers can already use it.
        /// </summary>
        public Telerik.WinControls.Data.IDataItem NewItem()
        {
            HeatMapDataItem item = this.CreateDataItem();
            item.Owner = this;

            HeatMapItemCreatingEventArgs args = new HeatMapItemCreatingEventArgs(item);
            this.OnDataItemCreating(args);
            // A replacement item from a handler gets the owner too, so every returned item points
            // back to this definition.
            if (args.Item != item)
            {
                args.Item.Owner = this;
            }

            return args.Item;
        }

        void Telerik.WinControls.Data.IDataItemSource.Initialize()
        {
            // Without a data source there is nothing to build, so the list source's initialization
            // call is ignored.
            if (this.DataSource == null)
            {
                return;
            }

            this.InitializeHeatMap();
        }

        /// <summary>
        /// Metadata changes and binding completion need no handling here; rebuilds are driven by
        /// Reset notifications instead.
        /// </summary>
        void Telerik.WinControls.Data.IDataItemSource.MetadataChanged(PropertyDescriptor pd)
        {
        }

        void Telerik.WinControls.Data.IDataItemSource.BindingComplete()
        {
        }
    }

    /// <summary>
    /// Definition in which each data item becomes a row and each member mapping becomes a column:
    /// the row header comes from the item through the source, and the column header and value
    /// member come from the mapping at that column index.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class HorizontalDefinition : MemberDefinitionBase
    {
        private HorizontalCachedColorizedListSource source;

        public HorizontalDefinition()
        {
            // Assigned only after the base constructors have run. During base construction
            // MemberSource is still null, which works only because the initial mapping collection
            // is empty and OnMemberMappingsChanged then makes no MemberSource call.
            this.source = new HorizontalCachedColorizedListSource();

            this.source.HeaderChanged += new EventHandler<HeaderChangedEventArgs>(Source_HeaderChanged);
            this.source.RowsChanged += new EventHandler<TableChangedEventArgs>(Source_RowsChanged);
            this.source.ColumnsChanged += new EventHandler<TableChangedEventArgs>(Source_ColumnsChanged);
            this.source.ColorChanged += new EventHandler<ColorChangedEventArgs>(Source_ColorChanged);
            // Gives the new source the Items collection the base constructor created, so it starts
            // with the current data items.
            this.source.ItemsSource = this.Items;
        }

        internal override IHeatMapMemberSource MemberSource
        {
            get
            {
                return this.source;
            }
        }

        /// <summary>
        /// Row headers come from the data items through the source; column headers come from the
        /// mappings.
        /// </summary>
        public override object GetRowHeader(int index)
        {
            return this.source.GetRowHeader(index);
        }

        /// <summary>
        /// The column index is used directly as an index into MemberMappings, so it must be within
        /// 0 to Count - 1.
        /// </summary>
        public override object GetColumnHeader(int index)
        {
            return this.MemberMappings[index].Header;
        }

        /// <summary>
        /// Every row uses the same HeaderMember name, because each row is one data item.
        /// </summary>
        internal override string GetRowHeaderName(int index)
        {
            return this.HeaderMember;
        }

        internal override string GetColumnHeaderName(int index)
        {
            return this.MemberMappings[index].Header;
        }

        /// <summary>
        /// The column picks the mapping, so every cell in a column reads the same value member.
        /// </summary>
        internal override string GetValueMemberName(CellIndex index)
        {
            return this.MemberMappings[index.ColumnIndex].ValueMember;
        }

        /// <summary>
        /// In this orientation the source's header events concern rows, so they are raised as row
        /// header changes.
        /// </summary>
        private void Source_HeaderChanged(object sender, HeaderChangedEventArgs e)
        {
            this.RaiseRowHeaderChanged(e);
        }

        private void Source_RowsChanged(object sender, TableChangedEventArgs e)
        {
            this.RaiseRowsChanged(e);
        }

        private void Source_ColumnsChanged(object sender, TableChangedEventArgs e)
        {
            this.RaiseColumnsChanged(e);
        }

        private void Source_ColorChanged(object sender, ColorChangedEventArgs e)
        {
            this.RaiseColorChanged(e);
        }
    }

    /// <summary>
    /// Carries the items a collection held before a reset, so subscribers can undo per-item state
    /// that the reset event itself no longer reports.
    /// </summary>
    internal class ItemsResettingEventArgs<T> : EventArgs
    {
        internal ItemsResettingEventArgs(IEnumerable<T> oldMemberMappings)
        {
            this.OldMemberMappings = oldMemberMappings;
        }

        internal IEnumerable<T> OldMemberMappings { get; private set; }
    }

    /// <summary>
    /// Shared logic for definitions driven by member mappings. Every change to MemberMappings is
    /// applied to MemberSource by index, so the source's list of value members and colorizers
    /// mirrors the mapping order one to one.
    /// </summary>
    [ToolboxItem(false)]
    public abstract class MemberDefinitionBase : HeatMapDefinition
    {
        private string headerMember = string.Empty;
        private MemberMappingsCollection memberMappings;

        protected MemberDefinitionBase()
        {
            // Goes through the property setter, so the new collection is hooked up by
            // OnMemberMappingsChanged.
            this.MemberMappings = new MemberMappingsCollection();
        }

        /// <summary>
        /// Gets the source which maps the value members to rows (or columns).
        /// </summary>
        internal abstract IHeatMapMemberSource MemberSource { get; }

        /// <summary>
        /// Clearing raises a reset, which removes every mapping's entry from the member source
        /// through the Resetting handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            MemberMappingsCollection mappings = this.memberMappings;
            if (mappings != null)
            {
                mappings.Clear();
            }
        }

        /// <summary>
        /// Gets or sets the name of the property which determines the header-string.
        /// </summary>
        [Description("Gets or sets the name of the property which determines the header-string.")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public string HeaderMember
        {
            get
            {
                return this.headerMember;
            }
            // Setting the same name again does nothing; a new name is passed straight to the
            // member source.
            set
            {
                if (this.headerMember == value)
                {
                    return;
                }
                this.headerMember = value;
                this.HeaderMemberPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the member mappings that are used to construct
        /// the rows (or columns) of the RadHeatMap.
        /// </summary>
        [Description("Gets or sets the member mappings that are used to construct the rows (or columns) of the RadHeatMap.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MemberMappingsCollection MemberMappings
        {
            get
            {
                return this.memberMappings;
            }
            // The old collection is captured so its entries can be removed from the source and its
            // events unhooked before the new one is attached.
            set
            {
                if (this.memberMappings == value)
                {
                    return;
                }

                MemberMappingsCollection old = this.memberMappings;
                this.memberMappings = value;
                this.OnMemberMappingsChanged(old);
            }
        }

        /// <summary>
        /// Every data item created for these definitions is a HeatMapItem.
        /// </summary>
        protected override Telerik.WinControls.UI.HeatMapDataItem CreateDataItem()
        {
            return new Telerik.WinControls.UI.HeatMap.HeatMapItem();
        }

        /// <summary>
        /// The member source answers both the general cell queries and the mapping-specific calls.
        /// </summary>
        protected internal override IHeatMapSource Source
        {
            get
            {
                return this.MemberSource;
            }
        }

        public override int GetColor(int rowIndex, int columnIndex)
        {
            return this.MemberSource.GetColor(rowIndex, columnIndex);
        }

        /// <summary>
        /// Reassigns the items source so the member source works over the current Items collection.
        /// </summary>
        protected override void OnItemsChanged()
        {
            this.MemberSource.ItemsSource = this.Items;
        }

        /// <summary>
        /// Called when the HeaderMember has changed.
        /// </summary>
        private void HeaderMemberPropertyChanged()
        {
            this.MemberSource.HeaderMember = this.HeaderMember;
        }

        /// <summary>
        /// Old entries are removed before new ones are added, so source positions line up with the
        /// new collection's indices.
        /// </summary>
        private void OnMemberMappingsChanged(MemberMappingsCollection oldMappings)
        {
            if (oldMappings != null)
            {
                // remove all mappings in the MemberSource
                for (int i = 0; i < oldMappings.Count; i++)
                {
                    // Removing index 0 Count times empties the entries in order; with three old
                    // mappings, index 0 is removed three times.
                    this.MemberSource.RemoveValueMemberAndColorizer(0);
                }

                oldMappings.CollectionChanged -= this.MemberMappings_CollectionChanged;
                oldMappings.Resetting -= this.MemberMappings_Resetting;
                oldMappings.ItemChanged -= this.MemberMappings_ItemChanged;
            }

            if (this.MemberMappings != null)
            {
                // add all new mappings
                foreach (MemberMapping item in this.MemberMappings)
                {
                    // Adding in enumeration order gives mapping i the source position i.
                    this.MemberSource.AddValueMemberAndColorizer(item.ValueMember, item.Colorizer);
                }

                // subscribe to the new mappings for changes
                this.MemberMappings.CollectionChanged += this.MemberMappings_CollectionChanged;
                this.MemberMappings.Resetting += this.MemberMappings_Resetting;
                this.MemberMappings.ItemChanged += this.MemberMappings_ItemChanged;
            }
        }

        /// <summary>
        /// Resets all properties of the memberSource.
        /// </summary>
        private void MemberMappings_Resetting(object sender, ItemsResettingEventArgs<MemberMapping> e)
        {
            // Old mappings arrive as an IEnumerable, so Count() enumerates them; each pass removes
            // the front entry until all old entries are gone.
            int count = e.OldMemberMappings.Count();
            for (int i = 0; i < count; i++)
            {
                this.MemberSource.RemoveValueMemberAndColorizer(0);
            }
        }

        /// <summary>
        /// Raised when any property of a mapping changes. The whole entry is replaced at the
        /// mapping's current position, so a header change also rewrites the value member and
        /// colorizer.
        /// </summary>
        private void MemberMappings_ItemChanged(object sender, MemberMappingItemChangedEventArgs e)
        {
            MemberMapping item = e.Mapping;
            int index = this.MemberMappings.IndexOf(item);
            this.MemberSource.ReplaceValueMemberAndColorizer(index, item.ValueMember, item.Colorizer);
        }

        /// <summary>
        /// Updates the MemberSource when its items' ValueMember changes.
        /// </summary>
        private void MemberMappings_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each action copies one change into the member source at the same index; Add, Replace
            // and Move read only the first new item.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    MemberMapping newItem = (MemberMapping)e.NewItems[0];
                    this.MemberSource.InsertValueMemberAndColorizer(e.NewStartingIndex, newItem.ValueMember, newItem.Colorizer);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    this.MemberSource.RemoveValueMemberAndColorizer(e.OldStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    MemberMapping newMapping = (MemberMapping)e.NewItems[0];
                    this.MemberSource.ReplaceValueMemberAndColorizer(e.NewStartingIndex, newMapping.ValueMember, newMapping.Colorizer);
                    break;
                // A move is applied as a remove at the old index followed by an insert at the new
                // one, carrying the moved mapping's value member and colorizer.
                case NotifyCollectionChangedAction.Move:
                    MemberMapping movedItem = (MemberMapping)e.NewItems[0];
                    this.MemberSource.RemoveValueMemberAndColorizer(e.OldStartingIndex);
                    this.MemberSource.InsertValueMemberAndColorizer(e.NewStartingIndex, movedItem.ValueMember, movedItem.Colorizer);
                    break;
                // By this point the Resetting handler has already removed the old entries, because
                // the collection raises Resetting before CollectionChanged; re-adding the current
                // mappings rebuilds the source from scratch.
                case NotifyCollectionChangedAction.Reset:
                {
                    foreach (MemberMapping mapping in this.MemberMappings)
                    {
                        // add them again
                        this.MemberSource.AddValueMemberAndColorizer(mapping.ValueMember, mapping.Colorizer);
                    }
                }
                    break;
            }
        }
    }

    /// <summary>
    /// Defines how heatmap iterates rows (columns) of the data. Things we need:
    ///     - the header: displayed in the legend
    ///     - the name of the value
    ///     - a colorizer object determines what colors will be displayed in the grid.
    /// </summary>
    public class MemberMapping : INotifyPropertyChanged
    {
        private HeatMapColorizer colorizer = null;
        private string valueMember = string.Empty;
        private string header = string.Empty;

        /// <summary>
        /// Every mapping starts with a gradient colorizer, so a cell color can be computed without
        /// further setup.
        /// </summary>
        public MemberMapping()
        {
            this.Colorizer = this.CreateDefaultColorizer();
        }

        /// <summary>
        /// Header and value member are written to the fields directly, so construction raises
        /// PropertyChanged only for the default colorizer.
        /// </summary>
        public MemberMapping(string header, string valueMember)
            : this()
        {
            this.header = header;
            this.valueMember = valueMember;
        }

        /// <summary>
        /// Occurs when a property has changed; useful to redesign the legend.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the name of the property of the underlying item, which
        /// determines the value of a cell in the grid.
        /// </summary>
        [Description("Gets or sets the name of the property of the underlying item, which determines the value of a cell in the grid.")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public virtual string ValueMember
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
                this.RaisePropertyChanged("ValueMember");
            }
        }

        /// <summary>
        /// Gets or sets the row-header (or column-header) text.
        /// </summary>
        [Description("Gets or sets the row-header (or column-header) text.")]
        [DefaultValue("")]
        public virtual string Header
        {
            get
            {
                return this.header;
            }
            set
            {
                if (this.header == value)
                {
                    return;
                }

                this.header = value;
                this.RaisePropertyChanged("Header");
            }
        }

        /// <summary>
        /// Gets or sets the colorizer. The colorizer is accountable for selecting
        /// a color for a cell, based on the cell's value.
        /// </summary>
        [Description("Gets or sets the colorizer. The colorizer is accountable for selecting a color for a cell, based on the cell's value.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual HeatMapColorizer Colorizer
        {
            get
            {
                return this.colorizer;
            }
            set
            {
                // Assigning the same colorizer instance raises no event; a new one raises
                // PropertyChanged, which the owning collection turns into ItemChanged.
                if (this.colorizer == value)
                {
                    return;
                }
                this.colorizer = value;
                this.RaisePropertyChanged("Colorizer");
            }
        }

        /// <summary>
        /// Initiates a PropertyChanged event.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Creates the default colorizer used when a mapping is constructed.
        /// </summary>
        protected virtual HeatMapColorizer CreateDefaultColorizer()
        {
            // IsAbsolute is false and the stops sit at offsets 0 and 1, running from the first
            // color to the second.
            HeatMapGradientColorizer colorizer = new HeatMapGradientColorizer() { IsAbsolute = false };
            colorizer.GradientStops.Add(new GradientStop(Color.FromArgb(255, 196, 92), 0));
            colorizer.GradientStops.Add(new GradientStop(Color.FromArgb(237, 69, 6), 1));
            return colorizer;
        }

        public override string ToString()
        {
            return "MemberMapping";
        }
    }

    /// <summary>
    /// Names the mapping and the property that changed; MemberDefinitionBase uses only the mapping
    /// and replaces its entry as a whole.
    /// </summary>
    internal class MemberMappingItemChangedEventArgs : EventArgs
    {
        public MemberMappingItemChangedEventArgs(MemberMapping mapping, string propertyName)
        {
            this.Mapping = mapping;
            this.PropertyName = propertyName;
        }

        public MemberMapping Mapping { get; }

        public string PropertyName { get; private set; }
    }

    /// <summary>
    /// The collection holding the mappings.
    /// </summary>
    [Serializable]
    public sealed class MemberMappingsCollection : System.Collections.ObjectModel.ObservableCollection<MemberMapping>
    {
        /// <summary>
        /// A snapshot of the items after each change. On a reset it is the only record of which
        /// items were held, so it supplies the old items for detaching and for the Resetting event.
        /// </summary>
        private List<MemberMapping> collectionCopy;

        public MemberMappingsCollection()
        {
            this.collectionCopy = new List<MemberMapping>();
        }

        internal event MemberMappingItemChangedEventhandler ItemChanged;

        internal event EventHandler<ItemsResettingEventArgs<MemberMapping>> Resetting;

        /// <summary>
        /// Keeps a PropertyChanged subscription on every held item, raises Resetting before the
        /// base CollectionChanged, and takes a new snapshot last.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    this.AttachItems(e.NewItems);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    this.DetachItems(e.OldItems);
                    break;
                case NotifyCollectionChangedAction.Replace:
                {
                    // A replace swaps one item, so only the outgoing item is unhooked and only the
                    // incoming one is hooked.
                    MemberMapping oldMapping = (MemberMapping)e.OldItems[0];
                    oldMapping.PropertyChanged -= this.Item_PropertyChanged;
                    MemberMapping newMapping = (MemberMapping)e.NewItems[0];
                    newMapping.PropertyChanged += this.Item_PropertyChanged;

                    break;
                }
                // A move keeps the same items, so their subscriptions stay as they are.
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Items that survive the reset are detached and attached again, so each ends
                    // with one subscription.
                    this.DetachItems(this.collectionCopy);
                    this.AttachItems(this);
                    break;
            }

            // Subscribers remove their old entries before the base CollectionChanged reaches them;
            // MemberDefinitionBase relies on this order to re-add the mappings.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                this.RaiseResetting();
            }

            base.OnCollectionChanged(e);

            // Taken after the base event, so the snapshot always matches the contents that the
            // last notification described.
            this.collectionCopy = new List<MemberMapping>(this);
        }

        /// <summary>
        /// Passes on the mapping and the changed property name; a sender that is not a
        /// MemberMapping arrives as null.
        /// </summary>
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.ItemChanged != null)
            {
                this.ItemChanged(this, new MemberMappingItemChangedEventArgs(sender as MemberMapping, e.PropertyName));
            }
        }

        private void RaiseResetting()
        {
            if (this.Resetting != null)
            {
                this.Resetting(this, new ItemsResettingEventArgs<MemberMapping>(this.collectionCopy));
            }
        }

        private void AttachItems(System.Collections.IList items)
        {
            if (items == null)
            {
                return;
            }

            foreach (MemberMapping item in items)
            {
                item.PropertyChanged += new PropertyChangedEventHandler(this.Item_PropertyChanged);
            }
        }

        private void DetachItems(System.Collections.IList items)
        {
            if (items == null)
            {
                return;
            }

            foreach (MemberMapping item in items)
            {
                item.PropertyChanged -= new PropertyChangedEventHandler(this.Item_PropertyChanged);
            }
        }

        /// <summary>
        /// Items are unhooked before base.ClearItems empties the list and raises the reset; the
        /// reset's second detach of the snapshot then matches no handler and has no effect.
        /// </summary>
        protected override void ClearItems()
        {
            this.DetachItems(this);
            base.ClearItems();
        }

        /// <summary>
        /// Returns the first mapping whose header or value member equals the name, checking in
        /// collection order, or null when none matches.
        /// </summary>
        public MemberMapping this[string name]
        {
            get
            {
                foreach (MemberMapping mapping in this)
                {
                    if (mapping.Header == name || mapping.ValueMember == name)
                    {
                        return mapping;
                    }
                }

                return null;
            }
        }
    }

    /// <summary>
    /// Mirror of HorizontalDefinition: each data item becomes a column and each member mapping a
    /// row, so the mapping is chosen by row index and the source's header events concern columns.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class VerticalDefinition : MemberDefinitionBase
    {
        private VerticalCachedColorizedListSource source;

        public VerticalDefinition()
        {
            this.source = new VerticalCachedColorizedListSource();
            this.source.HeaderChanged += new EventHandler<HeaderChangedEventArgs>(Source_HeaderChanged);
            this.source.RowsChanged += new EventHandler<TableChangedEventArgs>(Source_RowsChanged);
            this.source.ColumnsChanged += new EventHandler<TableChangedEventArgs>(Source_ColumnsChanged);
            this.source.ColorChanged += new EventHandler<ColorChangedEventArgs>(Source_ColorChanged);
            this.source.ItemsSource = this.Items;
        }

        internal override IHeatMapMemberSource MemberSource
        {
            get
            {
                return source;
            }
        }

        /// <summary>
        /// The row index selects the mapping, so it must be within 0 to MemberMappings.Count - 1.
        /// </summary>
        public override object GetRowHeader(int index)
        {
            return this.MemberMappings[index].Header;
        }

        public override object GetColumnHeader(int index)
        {
            return this.source.GetColumnHeader(index);
        }

        internal override string GetRowHeaderName(int index)
        {
            return this.MemberMappings[index].Header;
        }

        /// <summary>
        /// Every column uses the same HeaderMember name, because each column is one data item.
        /// </summary>
        internal override string GetColumnHeaderName(int index)
        {
            return this.HeaderMember;
        }

        internal override string GetValueMemberName(CellIndex index)
        {
            // The row picks the mapping, so every cell in a row reads the same value member.
            return this.MemberMappings[index.RowIndex].ValueMember;
        }

        /// <summary>
        /// In this orientation the source's header changes are column header changes.
        /// </summary>
        private void Source_HeaderChanged(object sender, HeaderChangedEventArgs e)
        {
            this.RaiseColumnHeaderChanged(e);
        }

        private void Source_RowsChanged(object sender, TableChangedEventArgs e)
        {
            this.RaiseRowsChanged(e);
        }

        private void Source_ColumnsChanged(object sender, TableChangedEventArgs e)
        {
            this.RaiseColumnsChanged(e);
        }

        private void Source_ColorChanged(object sender, ColorChangedEventArgs e)
        {
            this.RaiseColorChanged(e);
        }
    }
}
