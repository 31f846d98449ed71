namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Specifies the scaling method used to fit icons in the annotation rectangle.
    /// </summary>
    public enum IconScalingType
    {
        FitExactly,

        /// <summary>
        /// Proportional keeps the icon's aspect ratio, while FitExactly may stretch it.
        /// </summary>
        Proportional
    }
}
