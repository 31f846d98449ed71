/*
 * Chart data reports its ChartDataType kind and exposes Clone, which returns another IChartData.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public interface IChartData
    {
        ChartDataType ChartDataType { get; }

        IChartData Clone();
    }
}
