namespace Telerik.WinControls.UI.Sparkline
{
    /// <summary>
    /// Classes implementing this interface can filter points
    /// </summary>
    public interface ISparkDataPointFilter
    {
        /// <summary>
        /// Filters the given dataPoint.
        /// </summary>
        /// <param name="dataPoint">data point to check.</param>
        /// <param name="series">point's series.</param>
        /// <param name="index">point's index.</param>
        /// <returns>If the given point should be filtered.</returns>
        bool Filter(SparkDataPoint dataPoint, SparkSeries series, int index);
    }
}
