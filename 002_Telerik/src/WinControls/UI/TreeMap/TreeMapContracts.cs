using System;

namespace Telerik.WinControls.UI.TreeMap
{
    /// <summary>
    /// Defines orientation used by the <see cref="RadTreeMapElement.SliceDice()"/> algorithm. 
    /// </summary>
    public enum SliceDiceOrientation
    {
        /// <summary>
        /// Each item's size is proportional to its value and is defined by its width.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Each item's size is proportional to its value and is defined by its height.
        /// </summary>
        Vertical,

        /// <summary>
        /// Uses the orientation compatible with the width-to-height ratio of elements. 
        /// </summary>
        Smart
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
        /// The item name is displayed.
        /// </summary>
        ToolTip = 1,

        /// <summary>
        /// The item name together with its value are displayed.
        /// </summary>
        ScreenTip = 2
    }

    /// <summary>
    /// Represents the delegate for the ItemCreating event.
    /// </summary>
    public delegate void TreeMapItemCreatingEventHandler(object sender, TreeMapItemCreatingEventArgs e);

    /// <summary>
    /// Represents the delegate for the ItemPainting event.
    /// </summary>
    public delegate void TreeMapItemPaitingEventHandler(object sender, TreeMapItemPaintingEventArgs e);

    /// <summary>
    /// Represents the delegate for the ItemPainted event.
    /// </summary>
    public delegate void TreeMapItemPaitedEventHandler(object sender, TreeMapItemPaintedEventArgs e);

    /// <summary>
    /// Represents the delegate for the ItemChanging event.
    /// </summary>
    public delegate void TreeMapItemChangingEventHandler(object sender, TreeMapItemChangingEventArgs e);

    /// <summary>
    /// Represents the delegate for the ItemChanged event.
    /// </summary>
    public delegate void TreeMapItemChangedEventHandler(object sender, TreeMapItemChangedEventArgs e);

    /// <summary>
    /// Represents the delegate for the Item event.
    /// </summary>
    public delegate void TreeMapItemEventHandler(object sender, TreeMapItemEventArgs e);

    /// <summary>
    /// Represents the delegate for the GroupPainting event.
    /// </summary>
    public delegate void TreeMapGroupPaitingEventHandler(object sender, TreeMapGroupPaintingEventArgs e);

    /// <summary>
    /// Represents the delegate for the GroupPainted event.
    /// </summary>
    public delegate void TreeMapGroupPaintedEventHandler(object sender, TreeMapGroupPaintedEventArgs e);

    /// <summary>
    /// Represents the delegate for the GroupChanging event.
    /// </summary>
    public delegate void TreeMapGroupChangingEventHandler(object sender, TreeMapGroupChangingEventArgs e);

    /// <summary>
    /// Represents the delegate for the GroupChanged event.
    /// </summary>
    public delegate void TreeMapGroupChangedEventHandler(object sender, TreeMapGroupChangedEventArgs e);
    
    /// <summary>
    /// Represents the delegate for the LegendItemElementCreating event.
    /// </summary>
    public delegate void LegendItemElementCreatingEventHandler(object sender, LegendItemElementCreatingEventArgs e);

    /// <summary>
    /// Represents the delegate for the ToolTipNeeded event.
    /// </summary>
    public delegate void TreeMapToolTipEventHandler(object sender, TreeMapToolTipEventArgs e);

    /// <summary>
    /// Represents the delegate for the ScreenTipNeeded event.
    /// </summary>
    public delegate void TreeMapScreenTipEventHandler(object sender, TreeMapScreenTipEventArgs e);
}
