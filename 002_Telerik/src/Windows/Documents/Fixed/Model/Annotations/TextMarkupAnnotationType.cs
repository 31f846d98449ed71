namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Specifies the type of the markup annotation.
    /// </summary>
    public enum TextMarkupAnnotationType
    {
        /// <summary>
        /// Highlights the associated text
        /// </summary>
        Highlight,
        /// <summary>
        /// Underlines the associated text
        /// </summary>
        Underline,
        /// <summary>
        /// Wavy underlines the associated text
        /// </summary>
        Squiggly,
        /// <summary>
        /// Strikes out the associated text
        /// </summary>
        StrikeOut,
    }
}
