namespace Telerik.WinForms.UI.Barcode
{
    /// <summary>
    /// Builds and validates the value of a QR code.
    /// </summary>
    public interface IQRCodeValueStringBuilder
    {
        /// <summary>
        /// Validate returns a string rather than a bool, so the result can carry a message.
        /// </summary>
        string Validate();

        string BuildValue();
    }
}
