namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Specifies the icon and caption position when the mouse is over the annotation
    /// </summary>
    public enum IconAndCaptionPosition
    {   
        /// <summary>
        /// Declaration order fixes the values 0 to 6, so inserting a member shifts every later one.
        /// </summary>
        NoIconCaptionOnly,  
        NoCaptionIconOnly,
        CaptionBelowIcon,
        CaptionAboveIcon,
        CaptionToRightOfIcon,
        CaptionToLeftOfIcon,
        CaptionOverIcon
    }
}
