namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    /// <summary>
    /// Represents an underline pattern.
    /// </summary>
    public enum UnderlinePattern
    {
        /// <summary>
        /// No underline.
        /// </summary>
        None,

        /// <summary>
        /// Single underline.
        /// </summary>
        Single
    }
}
