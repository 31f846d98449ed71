namespace Telerik.Windows.Documents.Fixed.Model.Editing.Lists
{
    /// <summary>
    /// Represents <see cref="Model.Editing.Lists.IListLevelsIndexer"/> used for generation of numbering lists.
    /// </summary>
    public interface IListLevelsIndexer
    {
        /// <summary>
        /// Gets the current index for the specified list level.
        /// </summary>
        /// <param name="listLevel">The list level.</param>
        int GetCurrentIndex(int listLevel);
    }
}
