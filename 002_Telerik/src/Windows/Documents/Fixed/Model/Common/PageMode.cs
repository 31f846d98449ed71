namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    /// <summary>
    /// Represents on how the document should be displayed when at is openned.
    /// </summary>
    public enum PageMode
    {
        /// <summary>
        /// Use none.
        /// </summary>
        UseNone,

        /// <summary>
        /// Use bookmarks. Displays the document outline on the left of the window.
        /// </summary>
        UseBookmarks
    }
}
