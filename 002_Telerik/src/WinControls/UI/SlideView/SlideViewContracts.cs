namespace Telerik.WinControls.UI.SlideView
{
    /// <summary>
    /// Represents the delegate for TemplateUpdated event.
    /// </summary>
    public delegate void TemplateUpdatedEventHandler(object sender, TemplateUpdatedEventArgs e);

    /// <summary>
    /// Represents the delegate for UpdateMappedProperty event.
    /// </summary>
    public delegate void UpdateMappedPropertyEventHandler(object sender, MappedPropertyUpdatingEventArgs e);

    /// <summary>
    /// Describes the type of the animation applied when an item is being replaced.
    /// </summary>
    public enum AnimationType
    {
        /// <summary>
        /// No animation.
        /// </summary>
        None,
        /// <summary>
        /// Slides the new item.
        /// </summary>
        Slide,
        /// <summary>
        /// Fades the new item.
        /// </summary>
        Fade,
        /// <summary>
        /// Slides the new item and scales the old one.
        /// </summary>
        SlideOver
    }
}
