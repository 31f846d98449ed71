namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    /// <summary>
    /// Represents the format of element's image.
    /// </summary>
    public enum ImageFormat
    {
        /// <summary>
        /// Joint Photographic Experts Group(jpeg) image format.
        /// </summary>
        Jpeg,
    }
}
