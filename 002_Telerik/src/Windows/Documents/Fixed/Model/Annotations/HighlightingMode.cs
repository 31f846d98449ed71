namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Specifies the way the annotation is highlighted, when the mouse button is pressed.
    /// </summary>
    public enum HighlightingMode
    {
        /// <summary>
        /// Declared first, so default(HighlightingMode) is NoHighlighting. Declaration order gives
        /// the members the values 0 to 3.
        /// </summary>
        NoHighlighting,

        /// <summary>
        /// Inverts the colors in the annotation's rectangle.
        /// </summary>
        InvertContentOfAnnotationRectangle,

        /// <summary>
        /// Inverts the colors in the border of the annotation's rectangle.
        /// </summary>
        InvertBorderOfAnnotationRectangle,

        /// <summary>
        /// Uses the down appearance stream to display the annotation while it is being pressed.
        /// </summary>
        UseAnnotationDownAppearance
    }
}
