using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.Model.Editing.Lists
{
    /// <summary>
    /// Represents a symbol that is used for generating of list bullet or number.
    /// </summary>
    public interface IBulletNumberingFormat
    {
        /// <summary>
        /// Creates <see cref="PositionContentElement"/> that represents the list symbol.
        /// </summary>
        /// <param name="listLevelsIndexer">The list levels indexer.</param>
        /// <returns>A <see cref="PositionContentElement"/>.</returns>
        PositionContentElement GetBulletNumberingElement(IListLevelsIndexer listLevelsIndexer);
    }
}
