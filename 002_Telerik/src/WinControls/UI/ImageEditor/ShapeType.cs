namespace Telerik.WinControls.UI.ImageEditor
{
    /// <summary>
    /// Specifies the type of drawn shape
    /// </summary>
    public enum ShapeType
    {
        /// <summary>
        /// Freeflow pencil - each move draws a new point.
        /// </summary>
        Freeflow,
        /// <summary>
        /// Rectangle shape
        /// </summary>
        Rectangle,
        /// <summary>
        /// Square shape - when drawing the shape it keeps its aspect ration 1:1 
        /// </summary>
        Square,
        /// <summary>
        /// Ellipse shape
        /// </summary>
        Ellipse,
        /// <summary>
        /// Circle shape - when drawing the shape it keeps its aspect ration 1:1 
        /// </summary>
        Circle,
        /// <summary>
        /// Line shape
        /// </summary>
        Line,
        /// <summary>
        /// Arrow shape
        /// </summary>
        Arrow
    }
}
