namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    /// <summary>
    /// Specifies whether arcs are drawn in a clockwise or counterclockwise.
    /// </summary>
    public enum SweepDirection
    {
        /// <summary>
        /// Specifies that arcs are drawn in a clockwise direction. This value is 0.
        /// </summary>
        Clockwise,

        /// <summary>
        /// Specifies that arcs are drawn in a counterclockwise direction. This value is 1.
        /// </summary>
        Counterclockwise
    }
}
