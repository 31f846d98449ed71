namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    /// <summary>
    /// Represents a border style.
    /// </summary>
    public enum BorderStyle
    {
        /// <summary>
        /// No border.
        /// </summary>
        None,

        /// <summary>
        /// Single border.
        /// </summary>
        Single,

        /// <summary>
        /// Dotted border.
        /// </summary>
        Dotted,

        /// <summary>
        /// Dashed border.
        /// </summary>
        Dashed,

        /// <summary>
        /// Dashed with small gap border.
        /// </summary>
        DashSmallGap
    }
}
