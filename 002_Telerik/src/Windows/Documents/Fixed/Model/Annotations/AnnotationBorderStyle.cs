namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Specifies the border line style of annotations, which have a visible border (these are not only the square and circle annotations).
    /// </summary>
    public enum AnnotationBorderStyle
    {
        Solid,
        Dashed,
        Beveled,
        Inset,
        /// <summary>
        /// None is declared last, so default(AnnotationBorderStyle) is Solid, not None.
        /// </summary>
        None
    }
}
