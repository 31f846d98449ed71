/*
 * Event data that carries one CategoricalHeatMapItem; CategoricalSource reads its row category,
 * column category and value.
 */
using System;

namespace Telerik.WinControls.UI.HeatMap
{
    internal class CategoricalHeatMapItemChangedEventArgs : EventArgs
    {
        internal readonly CategoricalHeatMapItem Item;
        
        internal CategoricalHeatMapItemChangedEventArgs(CategoricalHeatMapItem categoricalHeatMapItem)
        {
            this.Item = categoricalHeatMapItem;
        }
    }
}
