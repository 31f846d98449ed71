#region Using directives
using System.Text;

#endregion

namespace Telerik.WinControls.UI.Export.CSV
{
    #region CSV Delegates

    /// <summary>
    /// Represents the delegate for the CSVCellFormatting event.
    /// </summary>
    public delegate void CSVCellFormattingEventHandler(object sender, CSVCellFormattingEventArgs e);

    /// <summary>
    /// Represents the delegate for the CSVTableCreated event.
    /// </summary>
    public delegate void CSVTableCreatedEventHandler(object sender, CSVTableCreatedEventArgs e);

    #endregion

    #region CSV Interfaces
    /// <summary>
    /// Represent a CSV element.
    /// </summary>
    public interface IElement
    {
        /// <summary>
        /// Child elements; Render should write them after this element's own content, and an
        /// element with no children should return an empty collection.
        /// </summary>
        IElementsCollection InnerElements { get; }
        /// <summary>
        /// Appends the element's output to the shared builder, so content from earlier elements
        /// must be kept and never cleared.
        /// </summary>
        void Render(StringBuilder sb);
    }
    #endregion
}
