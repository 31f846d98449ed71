namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    /// <summary>
    /// Specifies baseline (vertical) alignment of characters.
    /// </summary>
    public enum BaselineAlignment
    {
        /// <summary>
        /// Not vertically aligned.
        /// </summary>
        Baseline,

        /// <summary>
        /// Subscript.
        /// </summary>
        Subscript,

        /// <summary>
        /// Superscript.
        /// </summary>
        Superscript
    }
}
