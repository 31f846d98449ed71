namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    /// <summary>
    /// Values 1 and 2 are set explicitly, so default(PaintType) is 0, which names no member.
    /// </summary>
    public enum PaintType
    {
        /// <summary>
        /// The pattern has no paint coordinates, as the pattern is in itself colored by its filled shapes.
        /// </summary>
        Colored = 1,

        /// <summary>
        /// The pattern has paint coordinates, because it is painted with a color when it is instantiated.
        /// </summary>
        Uncolored = 2
    }
}
