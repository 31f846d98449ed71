namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    /// <summary>
    /// Represents a height type.
    /// </summary>
    public enum HeightType
    {
        /// <summary>
        /// Auto height type.
        /// </summary>
        Auto,

        /// <summary>
        /// At least height type.
        /// </summary>
        AtLeast,

        /// <summary>
        /// Exact height type.
        /// </summary>
        Exact
    }
}
