namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    /// <summary>
    /// Represents horizontal alignment.
    /// </summary>
    public enum HorizontalAlignment
    {
        /// <summary>
        /// Left horizontal alignment.
        /// </summary>
        Left,

        /// <summary>
        /// Right horizontal alignment.
        /// </summary>
        Right,

        /// <summary>
        /// Center horizontal alignment.
        /// </summary>
        Center,

        /// <summary>
        /// Justified horizontal alignment.
        /// </summary>
        Justified
    }
}
