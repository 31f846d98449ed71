// Stands in for RadGridView of Telerik UI for WinForms on a DataGridView: rows/cells/columns wrappers,
// data binding, row and cell formatting events fed from the grid's own formatting, tool tips, hit test.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum GridViewSelectionMode { FullRowSelect, CellSelect, None }

    public partial class GridViewCellInfo
    {
        private readonly DataGridViewCell cell;
        internal GridViewCellInfo(DataGridViewCell cell) { this.cell = cell; }
        public object Value { get { return cell.Value; } set { cell.Value = value; } }
        public GridViewRowInfo RowInfo { get { return GridViewRowInfo.For(cell.OwningRow); } }
        public GridViewDataColumn ColumnInfo { get { return GridViewDataColumn.For(cell.OwningColumn); } }
    }

    public partial class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        private readonly DataGridViewRow row;
        internal GridViewCellInfoCollection(DataGridViewRow row) { this.row = row; }
        public GridViewCellInfo this[int index] { get { return new GridViewCellInfo(row.Cells[index]); } }
        public GridViewCellInfo this[string name] { get { return new GridViewCellInfo(row.Cells[name]); } }
        public int Count { get { return row.Cells.Count; } }
        public IEnumerator<GridViewCellInfo> GetEnumerator() { foreach (DataGridViewCell c in row.Cells) yield return new GridViewCellInfo(c); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class GridViewRowInfo
    {
        private static readonly ConditionalWeakTable<DataGridViewRow, GridViewRowInfo> infos = new ConditionalWeakTable<DataGridViewRow, GridViewRowInfo>();
        internal static GridViewRowInfo For(DataGridViewRow row) { return row == null ? null : infos.GetValue(row, r => new GridViewDataRowInfo(r)); }
        internal readonly DataGridViewRow Row;
        internal GridViewRowInfo(DataGridViewRow row) { Row = row; }
        public GridViewCellInfoCollection Cells { get { return new GridViewCellInfoCollection(Row); } }
        public int HierarchyLevel { get { return 0; } }
        public int Index { get { return Row.Index; } }
        public object DataBoundItem { get { return Row.DataBoundItem; } }
        public object Tag { get { return Row.Tag; } set { Row.Tag = value; } }
        public bool IsPinned { get { return Row.Frozen; } set { Row.Frozen = value; } }
        public bool IsCurrent
        {
            get { return Row.DataGridView != null && Row.DataGridView.CurrentRow == Row; }
            set
            {
                var grid = Row.DataGridView;
                if (value && grid != null) { var cell = Row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible); if (cell != null) grid.CurrentCell = cell; }
            }
        }
    }
    public partial class GridViewDataRowInfo : GridViewRowInfo { internal GridViewDataRowInfo(DataGridViewRow row) : base(row) { } }
    public partial class GridViewTableHeaderRowInfo
    {
        private readonly DataGridView grid;
        internal GridViewTableHeaderRowInfo(DataGridView grid) { this.grid = grid; }
        public int Height { get { return grid.ColumnHeadersHeight; } set { grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; grid.ColumnHeadersHeight = value; } }
    }

    /// <summary>Rows of the grid; Add while bound to a DataTable adds a DataRow.</summary>
    public partial class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly RadGridView grid;
        internal GridViewRowCollection(RadGridView grid) { this.grid = grid; }
        private DataTable Table { get { var t = grid.DataSource as DataTable; if (t == null && grid.DataSource is DataView) t = ((DataView)grid.DataSource).Table; return t; } }
        public int Count { get { return grid.BaseRows.Count - (grid.AllowUserToAddRows ? 1 : 0); } }
        public GridViewRowInfo this[int index] { get { return GridViewRowInfo.For(grid.BaseRows[index]); } }
        public GridViewRowInfo Add(params object[] values)
        {
            var table = Table;
            if (table != null) { table.Rows.Add(values.Take(table.Columns.Count).ToArray()); return this[Count - 1]; }
            return this[grid.BaseRows.Add(values.Take(grid.ColumnCount).ToArray())];
        }
        public void Clear() { var table = Table; if (table != null) table.Rows.Clear(); else grid.BaseRows.Clear(); }
        public void Remove(GridViewRowInfo row) { grid.BaseRows.Remove(row.Row); }
        public IEnumerator<GridViewRowInfo> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class GridViewColumn
    {
        private static readonly ConditionalWeakTable<DataGridViewColumn, GridViewDataColumn> infos = new ConditionalWeakTable<DataGridViewColumn, GridViewDataColumn>();
        internal static GridViewDataColumn For(DataGridViewColumn c) { return c == null ? null : infos.GetValue(c, x => new GridViewDataColumn(x)); }
        internal readonly DataGridViewColumn Column;
        internal GridViewColumn(DataGridViewColumn column) { Column = column; }
        public string Name { get { return Column.Name; } set { Column.Name = value; } }
        public string FieldName { get { return Column.DataPropertyName; } set { Column.DataPropertyName = value; } }
        public string HeaderText { get { return Column.HeaderText; } set { Column.HeaderText = value; } }
        public int Index { get { return Column.Index; } }
        public bool IsVisible { get { return Column.Visible; } set { Column.Visible = value; } }
        public int Width { get { return Column.Width; } set { Column.Width = Math.Max(value, Column.MinimumWidth); } }
        public int MinWidth { get { return Column.MinimumWidth; } set { Column.MinimumWidth = Math.Max(2, value); } }
        private int maxWidth; private ContentAlignment headerTextAlignment, textAlignment;
        public int MaxWidth { get { return maxWidth; } set { maxWidth = value; if (value > 0 && Column.Width > value) Column.Width = value; } }
        public bool ReadOnly { get { return Column.ReadOnly; } set { Column.ReadOnly = value; } }
        public bool WrapText { get { return Column.DefaultCellStyle.WrapMode == DataGridViewTriState.True; } set { Column.DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.False; } }
        public ContentAlignment HeaderTextAlignment { get { return headerTextAlignment; } set { headerTextAlignment = value; Column.HeaderCell.Style.Alignment = Map(value); } }
        public ContentAlignment TextAlignment { get { return textAlignment; } set { textAlignment = value; Column.DefaultCellStyle.Alignment = Map(value); } }
        public bool AllowFiltering { get; set; }
        public bool AllowReorder { get; set; }
        public bool AllowSort { get; set; }
        public bool VisibleInColumnChooser { get; set; }
        public Image HeaderImage { get; set; }
        public ImageLayout ImageLayout { get; set; }
        public TextImageRelation TextImageRelation { get; set; }
        internal static DataGridViewContentAlignment Map(ContentAlignment a) { return (DataGridViewContentAlignment)(int)a; }
    }
    public partial class GridViewDataColumn : GridViewColumn { internal GridViewDataColumn(DataGridViewColumn column) : base(column) { } }

    public partial class GridViewColumnCollection : IEnumerable<GridViewDataColumn>
    {
        private readonly DataGridView grid;
        internal GridViewColumnCollection(DataGridView grid) { this.grid = grid; }
        public int Count { get { return grid.Columns.Count; } }
        public GridViewDataColumn this[int index] { get { return GridViewColumn.For(grid.Columns[index]); } }
        public GridViewDataColumn this[string name] { get { return GridViewColumn.For(grid.Columns[name]); } }
        public IEnumerator<GridViewDataColumn> GetEnumerator() { foreach (DataGridViewColumn c in grid.Columns) yield return GridViewColumn.For(c); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class GridCellElement : LightVisualElement
    {
        internal GridCellElement() { }
        public int RowIndex { get; internal set; }
        public int ColumnIndex { get; internal set; }
    }
    public partial class GridDataCellElement : GridCellElement { }
    public partial class GridHeaderCellElement : GridCellElement { }
    public partial class GridFilterCellElement : GridCellElement { }
    public partial class GridSearchCellElement : GridCellElement { }
    public partial class GridRowElement : LightVisualElement
    {
        public bool IsCurrent { get; internal set; }
    }

    public partial class CellFormattingEventArgs : EventArgs
    {
        internal CellFormattingEventArgs(GridCellElement cell) { CellElement = cell; }
        public GridCellElement CellElement { get; }
        public GridViewRowInfo Row { get { return CellElement.RowInfo; } }
        public GridViewColumn Column { get { return CellElement.ColumnInfo; } }
        public int RowIndex { get { return CellElement.RowIndex; } }
        public int ColumnIndex { get { return CellElement.ColumnIndex; } }
    }
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);
    public partial class RowFormattingEventArgs : EventArgs
    {
        internal RowFormattingEventArgs(GridRowElement row) { RowElement = row; }
        public GridRowElement RowElement { get; }
    }
    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);
    public partial class GridViewCellEventArgs : EventArgs
    {
        internal GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, int rowIndex, int columnIndex) { Row = row; Column = column; RowIndex = rowIndex; ColumnIndex = columnIndex; }
        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }
        public object Value { get { return Row?.Cells[ColumnIndex].Value; } }
    }
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
    public partial class CellValidatingEventArgs : CancelEventArgs
    {
        public GridViewRowInfo Row { get; internal set; }
        public GridViewColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public object OldValue { get; internal set; }
    }
    public delegate void CellValidatingEventHandler(object sender, CellValidatingEventArgs e);

    public partial class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(object provider, RadDropDownMenu menu) { ContextMenuProvider = provider; ContextMenu = menu; }
        public object ContextMenuProvider { get; }
        public RadDropDownMenu ContextMenu { get; set; }
    }
    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);
    public partial class GridViewRowCollectionView { internal Func<int> count; public int Count { get { return count(); } } }
    public partial class GridViewTemplate
    {
        internal readonly RadGridView Grid;
        internal GridViewTemplate(RadGridView grid) { Grid = grid; }
        public GridViewRowCollectionView ChildRows { get { return new GridViewRowCollectionView { count = () => Grid.Rows.Count(r => r.IsVisible) }; } }
        public GridViewColumnCollection Columns { get { return Grid.Columns; } }
    }
    public partial class GridViewCollectionChangedEventArgs : EventArgs
    {
        public GridViewCollectionChangedEventArgs(GridViewTemplate template) { GridViewTemplate = template; }
        public GridViewTemplate GridViewTemplate { get; }
    }
    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);
    public partial class ColumnChooserElement : RadElement { public ContentAlignment TextAlignment { get; set; } }
    public partial class ColumnChooserControl : Control { public ColumnChooserElement ColumnChooserElement { get; } = new ColumnChooserElement(); }
    public partial class ColumnChooserItemElement : RadItem { }
    /// <summary>Column chooser window (the stand-in's grid never opens it: it has no header menu).</summary>
    public partial class GridViewColumnChooser : Form
    {
        public ColumnChooserControl ColumnChooserControl { get; } = new ColumnChooserControl();
        public RootRadElement GridRootElement { get; } = new RootRadElement();
    }
    public partial class ColumnChooserCreatedEventArgs : EventArgs { public GridViewColumnChooser ColumnChooser { get; internal set; } }
    public delegate void ColumnChooserCreatedEventHandler(object sender, ColumnChooserCreatedEventArgs e);
    public partial class ColumnChooserItemElementCreatingEventArgs : EventArgs
    {
        public GridViewColumn Column { get; internal set; }
        public ColumnChooserItemElement ItemElement { get; internal set; }
    }
    public delegate void ColumnChooserItemElementCreatingEventHandler(object sender, ColumnChooserItemElementCreatingEventArgs e);

    public partial class ViewDefinitionBase { }
    public partial class TableViewDefinition : ViewDefinitionBase { }
    public partial class GridDataView { public bool BypassFilter { get; set; } }
    public partial class MasterGridViewTemplate : GridViewTemplate, ISupportInitialize
    {
        public MasterGridViewTemplate() : this(null) { }
        internal MasterGridViewTemplate(RadGridView grid) : base(grid) { }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get { return Grid.AutoSizeColumnsMode; } set { Grid.AutoSizeColumnsMode = value; } }
        public void BestFitColumns() { Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }
        public new GridDataView DataView { get { return (GridDataView)base.DataView; } }
        public ViewDefinitionBase ViewDefinition { get; set; }
        public bool EnableFiltering { get; set; }
        public bool AllowAddNewRow { get { return Grid.AllowAddNewRow; } set { Grid.AllowAddNewRow = value; } }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
    public partial class GridViewInfo
    {
        public GridViewInfo() : this(null) { }
        internal GridViewInfo(RadGridView grid) { TableHeaderRow = new GridViewTableHeaderRowInfo(grid); }
        public GridViewTableHeaderRowInfo TableHeaderRow { get; }
    }
    public partial class GridTableElement
    {
        private readonly RadGridView grid;
        internal GridTableElement(RadGridView grid) { this.grid = grid; }
        public int RowsPerPage { get { return Math.Max(1, grid.DisplayedRowCount(false)); } }
        public void ScrollToRow(int rowIndex) { if (grid.BaseRows.Count > 0) grid.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(grid.BaseRows.Count - 1, rowIndex)); }
        public void UpdateView() { grid.Invalidate(); }
        public IEnumerable<GridRowElement> VisualRows
        {
            get
            {
                int first = Math.Max(0, grid.FirstDisplayedScrollingRowIndex);
                for (int i = first; i < Math.Min(grid.BaseRows.Count, first + grid.DisplayedRowCount(true)); i++)
                    yield return new GridRowElement { RowInfo = GridViewRowInfo.For(grid.BaseRows[i]) };
            }
        }
    }
    public partial class GridNavigator
    {
        private readonly RadGridView grid;
        internal GridNavigator(RadGridView grid) { this.grid = grid; }
        public bool SelectRow(GridViewRowInfo row) { grid.ClearSelection(); row.IsSelected = true; row.IsCurrent = true; return true; }
    }

    public partial class GridViewSelectedRowsCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly DataGridView grid;
        internal GridViewSelectedRowsCollection(DataGridView grid) { this.grid = grid; }
        private List<GridViewRowInfo> Rows { get { return grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(GridViewRowInfo.For).ToList(); } }
        public int Count { get { return grid.SelectedRows.Count; } }
        public GridViewRowInfo this[int index] { get { return Rows[index]; } }
        public IEnumerator<GridViewRowInfo> GetEnumerator() { return Rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class RadGridView : DataGridView, ISupportInitialize
    {
        private GridViewAutoSizeColumnsMode autoSizeColumnsMode;
        private bool allowEditRow = true;
        public RadGridView()
        {
            AllowUserToAddRows = false; RowHeadersVisible = false; BackgroundColor = SystemColors.Window;
            MasterTemplate = new MasterGridViewTemplate(this); MasterView = new GridViewInfo(this);
            TableElement = new GridTableElement(this); GridNavigator = new GridNavigator(this);
            ElementTree = new ComponentThemableElementTree(HitElement);
            ColumnChooser = new GridViewColumnChooser();
        }
        internal DataGridViewRowCollection BaseRows { get { return base.Rows; } }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public bool EnableAnalytics { get; set; }
        public new GridViewRowCollection Rows { get { return new GridViewRowCollection(this); } }
        public new GridViewColumnCollection Columns { get { return new GridViewColumnCollection(this); } }
        public new GridViewSelectedRowsCollection SelectedRows { get { return new GridViewSelectedRowsCollection(this); } }
        public GridViewRowInfo CurrentRow { get { return GridViewRowInfo.For(base.CurrentRow); } }
        public MasterGridViewTemplate MasterTemplate { get; }
        public GridViewInfo MasterView { get; }
        public GridTableElement TableElement { get; }
        public GridNavigator GridNavigator { get; }
        public ComponentThemableElementTree ElementTree { get; }
        public GridViewColumnChooser ColumnChooser { get; }
        public new GridViewSelectionMode SelectionMode
        {
            get { return base.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? GridViewSelectionMode.FullRowSelect : GridViewSelectionMode.CellSelect; }
            set { base.SelectionMode = value == GridViewSelectionMode.FullRowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }
        }
        public new GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return autoSizeColumnsMode; }
            set { autoSizeColumnsMode = value; base.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }
        public bool AllowAddNewRow { get { return AllowUserToAddRows; } set { AllowUserToAddRows = value; } }
        public bool AllowDeleteRow { get { return AllowUserToDeleteRows; } set { AllowUserToDeleteRows = value; } }
        public bool AllowEditRow { get { return allowEditRow; } set { allowEditRow = value; base.ReadOnly = !value; } }
        public bool AutoSizeRows { get { return AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None; } set { AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; } }
        public bool EnableAlternatingRowColor
        {
            get { return AlternatingRowsDefaultCellStyle.BackColor != Color.Empty; }
            set { AlternatingRowsDefaultCellStyle.BackColor = value ? Color.FromArgb(242, 242, 242) : Color.Empty; }
        }
        public bool EnableFastScrolling { get; set; }
        public bool ShowNoDataText { get; set; }
        public bool EnableGrouping { get; set; }
        public bool EnableFiltering { get; set; }
        public bool ShowFilteringRow { get; set; }
        public bool ShowHeaderCellButtons { get; set; }

        public new event GridViewCellEventHandler CellDoubleClick;
        public new event GridViewCellEventHandler CellEndEdit;
        public new event GridViewCellEventHandler CellValueChanged;
        public new event CellValidatingEventHandler CellValidating;
        public event GridViewCellEventHandler CellEditorInitialized;
        public bool AutoScroll { get; set; }
        public Size AutoScrollMinSize { get; set; }
        public event CellFormattingEventHandler ViewCellFormatting;
        public event RowFormattingEventHandler ViewRowFormatting;
        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;
        public event GridViewCollectionChangedEventHandler FilterChanged;
        public event ColumnChooserCreatedEventHandler ColumnChooserCreated;
        public event ColumnChooserItemElementCreatingEventHandler ColumnChooserItemElementCreating;

        private GridViewCellEventArgs CellArgs(int row, int column)
        {
            return new GridViewCellEventArgs(row >= 0 && row < base.Rows.Count ? GridViewRowInfo.For(base.Rows[row]) : null,
                column >= 0 && column < base.Columns.Count ? GridViewColumn.For(base.Columns[column]) : null, row, column);
        }
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e) { base.OnCellDoubleClick(e); CellDoubleClick?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex)); }
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e) { base.OnCellEndEdit(e); CellEndEdit?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex)); }
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e) { base.OnCellValueChanged(e); CellValueChanged?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex)); }
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            if (CellValidating == null || e.RowIndex < 0) return;
            var a = CellArgs(e.RowIndex, e.ColumnIndex);
            var v = new CellValidatingEventArgs { Row = a.Row, Column = a.Column, Value = e.FormattedValue, OldValue = base.Rows[e.RowIndex].Cells[e.ColumnIndex].Value };
            CellValidating(this, v);
            e.Cancel = v.Cancel;
        }
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e) { base.OnColumnAdded(e); e.Column.SortMode = DataGridViewColumnSortMode.Automatic; }

        /// <summary>Row formatting, then cell formatting, each on a fresh element whose set values go to the cell style.</summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var row = base.Rows[e.RowIndex];
            if (ViewRowFormatting != null)
            {
                var re = new GridRowElement { RowInfo = GridViewRowInfo.For(row), IsCurrent = base.CurrentRow == row };
                ViewRowFormatting(this, new RowFormattingEventArgs(re));
                ApplyTo(re, e.CellStyle);
            }
            if (ViewCellFormatting != null)
            {
                var ce = new GridDataCellElement { RowInfo = GridViewRowInfo.For(row), ColumnInfo = GridViewColumn.For(base.Columns[e.ColumnIndex]), Value = e.Value, RowIndex = e.RowIndex, ColumnIndex = e.ColumnIndex };
                ce.Text = Convert.ToString(e.Value);
                ViewCellFormatting(this, new CellFormattingEventArgs(ce));
                ApplyTo(ce, e.CellStyle);
            }
        }
        private static void ApplyTo(LightVisualElement el, DataGridViewCellStyle style)
        {
            if (el.IsLocalValue(VisualElement.BackColorProperty) && (el.DrawFill || !el.IsLocalValue(LightVisualElement.DrawFillProperty))) style.BackColor = el.BackColor;
            if (el.IsLocalValue(VisualElement.ForeColorProperty)) style.ForeColor = el.ForeColor;
            if (el.IsLocalValue(VisualElement.FontProperty) && el.Font != null) style.Font = el.Font;
        }

        protected override void OnCellToolTipTextNeeded(DataGridViewCellToolTipTextNeededEventArgs e)
        {
            base.OnCellToolTipTextNeeded(e);
            if (ToolTipTextNeeded == null || e.ColumnIndex < 0) return;
            var element = ElementAt(e.RowIndex, e.ColumnIndex);
            var args = new ToolTipTextNeededEventArgs(e.ToolTipText);
            ToolTipTextNeeded(element, args);
            e.ToolTipText = args.ToolTipText;
        }
        private GridCellElement ElementAt(int row, int column)
        {
            var col = column >= 0 ? base.Columns[column] : null;
            if (row < 0) return new GridHeaderCellElement { ColumnInfo = GridViewColumn.For(col), ColumnIndex = column, RowIndex = -1, Text = col?.HeaderText };
            var cell = col != null ? base.Rows[row].Cells[column] : null;
            var el = new GridDataCellElement { RowInfo = GridViewRowInfo.For(base.Rows[row]), ColumnInfo = GridViewColumn.For(col), RowIndex = row, ColumnIndex = column, Value = cell?.Value };
            el.Text = Convert.ToString(cell?.FormattedValue);
            return el;
        }
        private RadElement HitElement(Point p)
        {
            var hit = HitTest(p.X, p.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) return ElementAt(-1, hit.ColumnIndex);
            if (hit.Type == DataGridViewHitTestType.Cell) return ElementAt(hit.RowIndex, hit.ColumnIndex);
            return null;
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
