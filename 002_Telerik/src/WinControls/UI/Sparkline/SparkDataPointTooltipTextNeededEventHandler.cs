namespace Telerik.WinControls.UI.Sparkline
{
    /// <summary>
    /// Handler signature for asking the caller for the tooltip text of a spark data point.
    /// </summary>
    public delegate void SparkDataPointTooltipTextNeededEventHandler(object sender, SparkDataPointTooltipTextNeededEventArgs e);

    /// <summary>
    /// Defines the behavior for empty point.
    /// </summary>
    public enum EmptyPointBehavior
    {
        /// <summary>
        /// The sparkline will not show spark data point that has empty value.
        /// </summary>
        ShowAsBlank,
        /// <summary>
        /// The sparkline fill interpolate the empty value between its preceding and following values.
        /// </summary>
        ShowAsZero,
        /// <summary>
        /// The sparkline will not skip from preceding value to folowing value(when ShowAsBlank).
        /// </summary>
        DoNotShow
    }
}
