namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    /// <summary>
    /// Represents the tiling type.
    /// </summary>
    public enum TilingType
    {
        /// <summary>
        /// Pattern cells are spaced constant distances apart horizontally and vertically (producing a “wallpaper” effect) with possible small distortions.
        /// </summary>
        AllowSmallDistortion = 1,

        /// <summary>
        /// Pattern cells are spaced constant distances apart horizontally and vertically (producing a “wallpaper” effect) with no distortion.
        /// </summary>
        NoDistortion = 2,

        /// <summary>
        /// Pattern cells are spaced constant distances apart horizontally and vertically (producing a “wallpaper” effect) and are colored to achieve the fastest tiling.
        /// </summary>
        FastTiling = 3
    }
}
