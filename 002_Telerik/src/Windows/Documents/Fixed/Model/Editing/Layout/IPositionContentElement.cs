using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.Model.Editing.Layout
{
    /// <summary>
    /// Provides <see cref="PositionContentElement"/> of element.
    /// </summary>
    internal interface IPositionContentElement
    {
        /// <summary>
        /// Gets the <see cref="PositionContentElement"/>.
        /// </summary>
        PositionContentElement GetPositionContentElement();
    }
}
