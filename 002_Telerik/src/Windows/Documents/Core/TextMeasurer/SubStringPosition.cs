namespace Telerik.Windows.Documents.Core.TextMeasurer
{
    /// <summary>
    /// Represents the position of a substring used in measureing.
    /// </summary>
    public enum SubStringPosition
    {
        /// <summary>
        /// No specific position is used for measuring the substring.
        /// </summary>
        None,
        /// <summary>
        /// The start position subtring should be measured as.
        /// </summary>
        Start,
        /// <summary>
        /// The middle position subtring should be measured as.
        /// </summary>
        Middle,
        /// <summary>
        /// The end position subtring should be measured as.
        /// </summary>
        End
    }
}
