namespace Telerik.WinForms.UI.Barcode
{
    /// <summary>
    /// Provides the type of amount.
    /// </summary>
    public enum SwissQRCodeCurrency
    {
        /// <summary>
        /// Use CHF as Currency.
        /// </summary>
        CHF,
        /// <summary>
        /// Use EUR as Currency.
        /// </summary>
        EUR
    }
}
