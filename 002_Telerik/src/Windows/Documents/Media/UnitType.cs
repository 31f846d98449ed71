namespace Telerik.Windows.Documents.Media
{
    /// <summary>
    /// Represents the type of the unit.
    /// </summary>
    public enum UnitType
    {
        /// <summary>
        /// Density independent pixels.
        /// </summary>
        Dip,

        /// <summary>
        /// Point.
        /// </summary>
        Point,

        /// <summary>
        /// Pica.
        /// </summary>
        Pica,

        /// <summary>
        /// Inch.
        /// </summary>
        Inch,

        /// <summary>
        /// Millimeter.
        /// </summary>
        Mm,

        /// <summary>
        /// Centimeter.
        /// </summary>
        Cm,

        /// <summary>
        /// Twip.
        /// </summary>
        Twip,

        /// <summary>
        /// Emu.
        /// </summary>
        Emu,

        /// <summary>
        /// Percent.
        /// </summary>
        Percent,

        /// <summary>
        /// Em.
        /// </summary>
        Em
    }
}
