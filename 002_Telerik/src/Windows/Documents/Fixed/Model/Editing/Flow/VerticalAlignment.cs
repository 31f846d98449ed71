namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    /// <summary>
    /// Represents the allignment of element in vertical axis.
    /// </summary>
    public enum VerticalAlignment
    {
        /// <summary>
        /// Order gives Top 0, Center 1, Bottom 2; reordering changes values.
        /// </summary>
        Top,
        Center,
        Bottom
    }
}
