namespace Telerik.Windows.Documents.Fixed.Model.Editing.Layout
{
    /// <summary>
    /// Represents the line height font metrics used when calculating line height for element with explicit
    /// LineHeightFontSource.
    /// </summary>
    internal interface ILineHeightFontMetrics
    {
        /// <summary>
        /// Two baseline and descent pairs: the plain ones and their line-spacing counterparts.
        /// </summary>
        double BaselineOffset { get; }
        double Descent { get; }
        double LineSpacingBaselineOffset { get; }
        double LineSpacingDescent { get; }
    }
}
