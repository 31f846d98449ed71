namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    /// <summary>
    /// Represents a strikethrough pattern.
    /// </summary>
    public enum StrikethroughPattern
    {
        /// <summary>
        /// No strikethrough.
        /// </summary>
        None,

        /// <summary>
        /// Single strikethrough.
        /// </summary>
        Single
    }
}
