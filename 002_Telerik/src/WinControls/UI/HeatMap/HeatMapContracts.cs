using System;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// ColumnHeadersPosition specifies the position of the column headers. 
    /// </summary>
    public enum ColumnHeadersPosition
    {
        /// <summary>
        /// The column headers will be hidden
        /// </summary>
        None,

        /// <summary>
        /// The column headers will be displayed on the top
        /// </summary>
        Top,

        /// <summary>
        /// The column headers will be displayed at the bottom
        /// </summary>
        Bottom,
    }

    /// <summary>
    /// The ToolTipDisplayMode determines which tooltip onformation is displayed. The default value is ToolTip.
    /// </summary>
    [Flags]
    public enum ToolTipDisplayMode
    {
        /// <summary>
        /// Neither tooltip nor screentip is displayed.
        /// </summary>
        None = 0,

        /// <summary>
        /// The cell value is displayed.
        /// </summary>
        ToolTip = 1,

        /// <summary>
        /// The cell value together with all colorizer values are displayed.
        /// </summary>
        ScreenTip = 2
    }

    /// <summary>
    /// LegendAlignment represents a combination of alignment flags that determines how the legend labels relative to their graphical symbols.
    /// A LegendAlignment can be Center, Far or Near.
    /// </summary>
    [Flags]
    public enum LegendAlignment
    {
        /// <summary>
        /// Specifies that a legend item's label should be aligned at the symbol's near side.
        /// </summary>
        Near = 0x00,

        /// <summary>
        /// Specifies that a legend item's label should be aligned at the center of the legend item symbols.
        /// </summary>
        Center = 0x01,

        /// <summary>
        /// Specifies that a legend item's label should be aligned at the symbol's far side.
        /// </summary>
        Far = 0x02
    }

    /// <summary>
    /// RowHeadersPosition specifies the position of the row headers. 
    /// </summary>
    public enum RowHeadersPosition
    {
        /// <summary>
        /// The row headers will be hidden
        /// </summary>
        None,

        /// <summary>
        /// The row headers will be displayed on the left
        /// </summary>
        Left,

        /// <summary>
        /// The row headers will be displayed on the right
        /// </summary>
        Right,
    }

    /// <summary>
    /// Represents the delegate for the CellIndex events.
    /// </summary>
    public delegate void HeatMapCellIndexEventHandler(object sender, HeatMapCellIndexEventArgs e);

    /// <summary>
    /// Represents the delegate for the CellPainted event.
    /// </summary>
    public delegate void HeatMapCellPaintedEventHandler(object sender, HeatMapCellPaintedEventArgs e);

    /// <summary>
    /// Represents the delegate for the CellPainting event.
    /// </summary>
    public delegate void HeatMapCellPaitingEventHandler(object sender, HeatMapCellPaintingEventArgs e);

    /// <summary>
    /// Represents the delegate for the HeaderPainted event.
    /// </summary>
    public delegate void HeatMapHeaderPaintedEventHandler(object sender, HeatMapHeaderCellPaintedEventArgs e);

    /// <summary>
    /// Represents the delegate for the HeaderPainting event.
    /// </summary>
    public delegate void HeatMapHeaderPaintingEventHandler(object sender, HeatMapHeaderCellPaintingEventArgs e);

    /// <summary>
    /// Represents the delegate for the IndexChanged events.
    /// </summary>
    public delegate void HeatMapIndexChangedEventHandler(object sender, HeatMapIndexChangedEventArgs e);

    /// <summary>
    /// Represents the delegate for the IndexChanging events.
    /// </summary>
    public delegate void HeatMapIndexChangingEventHandler(object sender, HeatMapIndexChangingEventArgs e);

    /// <summary>
    /// Represents the delegate for the ItemCreating event.
    /// </summary>
    public delegate void HeatMapItemCreatingEventHandler(object sender, HeatMapItemCreatingEventArgs e);

    /// <summary>
    /// Represents the delegate for the item events.
    /// </summary>
    public delegate void HeatMapItemEventHandler(object sender, HeatMapItemEventArgs e);

    /// <summary>
    /// Represents the delegate for the ScreenTipNeeded event.
    /// </summary>
    public delegate void HeatMapScreenTipEventHandler(object sender, HeatMapScreenTipEventArgs e);

    /// <summary>
    /// Represents the delegate for the ToolTipNeeded event.
    /// </summary>
    public delegate void HeatMapToolTipEventHandler(object sender, HeatMapToolTipEventArgs e);

    /// <summary>
    /// Represents the delegate for the LegendItemElementCreating event.
    /// </summary>
    public delegate void LegendItemElementCreatingEventHandler(object sender, LegendItemElementCreatingEventArgs e);

    /// <summary>
    /// Internal and used only inside the heat map, so it is not part of the public surface.
    /// </summary>
    internal delegate void MemberMappingItemChangedEventhandler(object sender, MemberMappingItemChangedEventArgs e);

    /// <summary>
    /// Represents a source of heat map values.
    /// </summary>
    public interface IHeatMapSource : IDisposable
    {
        /// <summary>
        /// Items that supply the values; setting this changes RowsCount, ColumnsCount and the
        /// results of every lookup.
        /// </summary>
        HeatMapDataItemCollection ItemsSource { get; set; }

        /// <summary>
        /// Valid row indexes run from 0 to RowsCount - 1.
        /// </summary>
        int RowsCount { get; }

        /// <summary>
        /// Valid column indexes run from 0 to ColumnsCount - 1.
        /// </summary>
        int ColumnsCount { get; }

        /// <summary>
        /// Gives the numeric cell value used for colouring; indexes must be inside the current row
        /// and column counts.
        /// </summary>
        double GetValue(int rowIndex, int columnIndex);

        /// <summary>
        /// Gives the data item behind the cell at the same indexes GetValue takes.
        /// </summary>
        HeatMapDataItem GetDataItem(int rowIndex, int columnIndex);
    }

    /// <summary>
    /// A source that maps one value member to each colorizer; the index-based methods keep the
    /// value members and colorizers paired by position.
    /// </summary>
    internal interface IHeatMapMemberSource : IHeatMapSource, IDisposable
    {
        /// <summary>
        /// Raised when the header member changes, so listeners can refresh their headers.
        /// </summary>
        event EventHandler<HeaderChangedEventArgs> HeaderChanged;

        string HeaderMember { get; set; }

        /// <summary>
        /// Gives the cell colour as an int ARGB value produced by the colorizer for that cell.
        /// </summary>
        int GetColor(int rowIndex, int columnIndex);

        /// <summary>
        /// Inserts at index and moves later pairs up by one; the value member and its colorizer are
        /// always added together.
        /// </summary>
        void InsertValueMemberAndColorizer(int index, string valueMember, HeatMapColorizer colorizer);

        /// <summary>
        /// Removes both the value member and its colorizer at index, so the two lists never differ
        /// in length.
        /// </summary>
        void RemoveValueMemberAndColorizer(int index);

        /// <summary>
        /// Replaces the pair at index without changing the count.
        /// </summary>
        void ReplaceValueMemberAndColorizer(int index, string valueMember, HeatMapColorizer colorizer);

        void AddValueMemberAndColorizer(string valueMember, HeatMapColorizer colorizer);
    }

    /// <summary>
    /// A table-shaped source that raises events whenever rows, columns or single values change, so
    /// views can redraw only what changed.
    /// </summary>
    internal interface ITableSource : IDisposable
    {
        event EventHandler<TableChangedEventArgs> RowsChanged;

        event EventHandler<TableChangedEventArgs> ColumnsChanged;

        event EventHandler<ValueChangedEventArgs> ValueChanged;

        int RowsCount { get; }

        int ColumnsCount { get; }

        HeatMapDataItemCollection ItemsSource { get; set; }

        double GetValue(int rowIndex, int columnIndex);

        HeatMapDataItem GetDataItem(int rowIndex, int columnIndex);

        /// <summary>
        /// Gives the header object for the row at index; valid indexes run from 0 to RowsCount - 1.
        /// </summary>
        object GetRowHeader(int index);
    }
}
