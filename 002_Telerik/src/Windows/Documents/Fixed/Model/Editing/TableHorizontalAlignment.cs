namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    /// <summary>
    /// Represents table horizontal alignment.
    /// </summary>
    public enum TableHorizontalAlignment
    {
        /// <summary>
        /// Left table horizontal alignment.
        /// </summary>
        Left,

        /// <summary>
        /// Right table horizontal alignment.
        /// </summary>
        Right,

        /// <summary>
        /// Center table horizontal alignment.
        /// </summary>
        Center
    }
}
