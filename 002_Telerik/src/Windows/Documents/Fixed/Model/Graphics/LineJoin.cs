namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    /// <summary>
    /// Specifies the joins between segments in a path.
    /// </summary>
    public enum LineJoin
    {
        /// <summary>
        /// Specifies the miter joins. With this settings, the areas that join segments are extended 
        /// at the outside edges.
        /// </summary>
        Miter,

        /// <summary>
        /// Specifies the round joins. With this settings, the areas that join segments are rounded 
        /// at the outside edges.
        /// </summary>
        Round,

        /// <summary>
        /// Specifies the bevel joins. With this settings, the areas that join segments are 
        /// cut at the outside edges.
        /// </summary>
        Bevel
    }
}
