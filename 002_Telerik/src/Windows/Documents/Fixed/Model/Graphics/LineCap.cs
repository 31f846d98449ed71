namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    /// <summary>
    /// Specifies the caps of the vertices in a path.
    /// </summary>
    public enum LineCap
    {
        /// <summary>
        /// Specifies the flat caps. With this settings, the little areas that connect the vertices 
        /// are flat cut.
        /// </summary>
        Flat,

        /// <summary>
        /// Specifies the round caps. With this settings, the little areas that connect the vertices 
        /// are round.
        /// </summary>
        Round,

        /// <summary>
        /// Specifies the square caps. With this settings, the little areas that connect the vertices 
        /// are flat, but not cut. Instead, each one continues about half the thickness of the stroke
        /// across where its forming vertex is.
        /// </summary>
        Square
    }
}
