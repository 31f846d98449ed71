namespace Telerik.WinForms.UI.Barcode
{
    /// <summary>
    /// Determines the way the barcode image will be displayed in its content area.
    /// </summary>
    public enum SizingMode
    {
        /// <summary>
        /// Every time the layout of the element changes the <see cref="RadBarcodeElement"/> 
        /// will be updated 
        /// </summary>
        Stretch,
        /// <summary>
        /// Snaps the element at its minimum size or so that the Bar width will
        /// no exceed 2 pixels.
        /// </summary>
        Snap,
        /// <summary>
        /// The user must set the size of <see cref="RadBarcodeElement"/>
        /// </summary>
        Manual
    }

}
