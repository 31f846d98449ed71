namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Specifies the style of the arrow caps at the end of the line.
    /// </summary>
    public enum LineEndingType
    {
        None,
        OpenArrow,
        Square,
        Circle,
        Diamond,
        ClosedArrow,
        Butt,
        /// <summary>
        /// The R-prefixed arrows point the reverse way of their plain counterparts.
        /// </summary>
        ROpenArrow,
        RClosedArrow,
        Slash
    }
}
