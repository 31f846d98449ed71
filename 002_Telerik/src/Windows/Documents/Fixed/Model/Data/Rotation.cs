namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    /// <summary>
    /// Represents a possible rotations for the image.
    /// </summary>
    public enum Rotation
    {
        /// <summary>
        /// Values are in degrees, so casting Rotate90 to int gives 90.
        /// </summary>
        Rotate0 = 0,

        Rotate90 = 90,

        Rotate180 = 180,

        Rotate270 = 270
    }
}
