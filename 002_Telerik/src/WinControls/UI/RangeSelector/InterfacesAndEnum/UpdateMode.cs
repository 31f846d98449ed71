/*
 * Two-value enum choosing between immediate and deferred updates.
 */
using Telerik.Charting;
using Telerik.WinControls.UI.Gauges.DataVisualization;

namespace Telerik.WinControls.UI.RangeSelector.InterfacesAndEnum
{
    public enum UpdateMode
    {
        Immediate,
        Deferred,
    }
}
