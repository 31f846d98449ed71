#region Using directives

using System.Collections.Generic;
using System.Text;

#endregion

namespace Telerik.WinControls.UI.Export.HTML
{
    #region Delegates

    /// <summary>
    /// Represents the delegate for the HTMLCellFormatting event.
    /// </summary>
    public delegate void HTMLCellFormattingEventHandler(object sender, HTMLCellFormattingEventArgs e);

    /// <summary>
    /// Represents the delegate for the HTMLTableCaptionFormatting event.
    /// </summary>
    public delegate void HTMLTableCaptionFormattingEventHandler(object sender, HTMLTableCaptionFormattingEventArgs e);

    #endregion

    #region Interfaces

    /// <summary>
    /// Typed list of HTML cells; the new members hide the object-based IList members and must keep
    /// the same behaviour.
    /// </summary>
    interface ICellsCollection : System.Collections.IList
    {
        new CellElement this[int index] { get; set; }

        new int Add(CellElement value);

        new bool Contains(CellElement value);

        new void CopyTo(CellElement[] array, int index);

        new int IndexOf(CellElement value);

        new void Insert(int index, CellElement value);

        new void Remove(CellElement value);
    }

    /// <summary>
    /// Used in the HTMLCellFormatting event to set values to HTML cells.
    /// </summary>
    public interface IElement
    {
        /// <summary>
        /// Attributes written on the element's tag.
        /// </summary>
        IAttributesCollection Attributes { get; }
        /// <summary>
        /// Inline style values; SetStyles replaces this set as a whole.
        /// </summary>
        IStyleValuesCollection Styles { get; }
        /// <summary>
        /// Appends the element's markup to the shared builder without clearing earlier content.
        /// </summary>
        void Render(StringBuilder sb);
        void SetStyles(IStyleValuesCollection styles);
    }

    #endregion
}
