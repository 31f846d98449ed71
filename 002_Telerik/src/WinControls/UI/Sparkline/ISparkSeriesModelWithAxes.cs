using Telerik.Charting;

namespace Telerik.WinControls.UI.Sparkline
{
    /// <summary>
    /// Allow its instances to hold information about a <see cref="SparkAxisModel"/>. Used to define <see cref="SparkAxisScale"/>.
    /// </summary>
    public interface ISparkSeriesModelWithAxes
    {
        /// <summary>
        /// Gets the first axis -  horizontal, unless the series' orientation is horizontal.
        /// </summary>
        /// <value>First axis - horizontal, unless the series' orientation is horizontal.</value>
        SparkAxisModel FirstAxis { get; }

        /// <summary>
        /// Gets the second axis - vertical, unless the series' orientation is horizontal.
        /// </summary>
        /// <value>Second axis - vertical, unless the series' orientation is horizontal.</value>
        SparkAxisModel SecondAxis { get; }

        /// <summary>
        /// Attaches an axis of the defined type to the series.
        /// </summary>
        /// <param name="axis">Axis to be attached.</param>
        /// <param name="type">Axis type - first or second.</param>
        void AttachAxis(SparkAxisModel axis, AxisType type);

        /// <summary>
        /// Detaches attached axes if such.
        /// </summary>
        /// <param name="axis">Axis to be detached.</param>
        void DetachAxis(SparkAxisModel axis);
    }
}
