namespace Telerik.WinForms.UI.Barcode.Primitives
{
    /// <summary>
    /// Values explaining content alignmen
    /// </summary>
    internal enum RadAlignment
    {
        /// <summary>
        /// Start and End are positions relative to the content area, not fixed left and right.
        /// </summary>
        Start,
        Center,
        End,
    };
}
