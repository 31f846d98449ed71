namespace Telerik.WinForms.UI.Barcode
{
    /// <summary>
    /// Provides the type of the Creditor IBAN, <see cref="IbanType.IBAN"/> or <see cref="IbanType.QRIBAN"/>.
    /// </summary>
    public enum IbanType
    {
        /// <summary>
        /// Use <see cref="IbanType.IBAN"/> as Creditor IBAN type.
        /// </summary>
        IBAN,
        /// <summary>
        /// Use QRIBAN as Creditor IBAN type.
        /// </summary>
        QRIBAN
    }
}
