/*
 * Plain holder for a minimum and a maximum value plus the row and column index stored for each.
 */
namespace Telerik.WinControls.UI.HeatMap
{
    internal class ColorizerRegionInfo
    {
        public int RowIndexOfMinimum { get; set; }
        public int ColumnIndexOfMinimum { get; set; }
        public int RowIndexOfMaximum { get; set; }
        public int ColumnIndexOfMaximum { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
    }
}
