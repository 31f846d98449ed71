namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Specifies the condition under which the icons are scaled to fit in the rectangle of the annotation.
    /// </summary>
    public enum IconScaleCondition
    {
        /// <summary>
        /// AlwaysScale is value 0, which also makes it the default of this enum.
        /// </summary>
        AlwaysScale,

        ScaleIfBiggerThanAnnotationRectangle,

        ScaleIfSmallerThanAnnotationRectangle,

        NeverScale
    }
}
