#region Using directives

using System.Collections.Generic;
using System.Text;

#endregion

namespace Telerik.WinControls.UI.Export.ExcelML
{
    #region ExcelML Delegates

    /// <summary>
    /// Represents the delegate for the ExcelCellFormatting event.
    /// </summary>
    public delegate void ExcelCellFormattingEventHandler(object sender, ExcelCellFormattingEventArgs e);

    /// <summary>
    /// Represents the delegate for the ExcelRowFormatting event.
    /// </summary>
    public delegate void ExcelRowFormattingEventHandler(object sender, ExcelRowFormattingEventArgs e);

    /// <summary>
    /// Represents the delegate for the ExcelTableCreated event.
    /// </summary>
    public delegate void ExcelTableCreatedEventHandler(object sender, ExcelTableCreatedEventArgs e);

    #endregion

    #region ExcelML Interfaces

    /// <summary>
    /// Represent an ExcelML element.
    /// </summary>
    public interface IElement
    {
        /// <summary>
        /// Child elements, rendered inside this element's own markup.
        /// </summary>
        IElementsCollection InnerElements { get; }
        /// <summary>
        /// Attributes written on this element's opening tag.
        /// </summary>
        IAttributesCollection Attributes { get; }
        /// <summary>
        /// Appends this element and its children to the shared builder; it must not reset what is
        /// already written.
        /// </summary>
        void Render(StringBuilder sb);
    }

    /// <summary>
    /// Represents a collection of styles.
    /// </summary>
    public interface IStylesCollection : System.Collections.IList
    {
        /// <summary>
        /// Typed indexer that hides IList's object indexer, so typed callers get SingleStyleElement
        /// without a cast.
        /// </summary>
        new SingleStyleElement this[int index] { get; set; }

        /// <summary>
        /// Returns the index the style was added at, as IList.Add does.
        /// </summary>
        new int Add(SingleStyleElement value);

        new bool Contains(SingleStyleElement value);

        new void CopyTo(SingleStyleElement[] array, int index);

        new int IndexOf(SingleStyleElement value);

        new void Insert(int index, SingleStyleElement value);

        /// <summary>
        /// The typed members mirror the IList members; an implementation has to keep the typed and
        /// untyped versions in step.
        /// </summary>
        new void Remove(SingleStyleElement value);
    }

    #endregion

    #region Enums-ExcelML

    public enum LineStyle
    {
        None,
        Continuous,
        Dash,
        Dot,
        DashDot,
        DashDotDot
    }

    public enum PositionType
    {
        None,
        Left,
        Top,
        Right,
        Bottom
    }

    public enum HorizontalAlignmentType
    {
        Automatic,
        Left,
        Center,
        Right,
        /// <summary>
        /// The numbering runs 0 to 4 and then jumps, because CenterAcrossSelection is given 6
        /// explicitly.
        /// </summary>
        Fill,
        /// <summary>
        /// Text is centered across a range and may span empty adjacent cells.
        /// </summary>
        CenterAcrossSelection = 6
    }

    public enum VerticalAlignmentType
    {
        Automatic,
        Top,
        Bottom,
        Center
    }

    public enum InteriorPatternType
    {
        None,
        Solid,
        Gray75,
        Gray50,
        Gray25,
        Gray125,
        Gray0625,
        HorzStripe,
        VertStripe,
        ReverseDiagStripe,
        DiagStripe,
        DiagCross,
        ThickDiagCross,
        ThinHorzStripe,
        ThinVertStripe,
        ThinReverseDiagStripe,
        ThinDiagStripe,
        ThinHorzCross,
        ThinDiagCross
    }

    #endregion
}
