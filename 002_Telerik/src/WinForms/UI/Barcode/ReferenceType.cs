namespace Telerik.WinForms.UI.Barcode
{
    /// <summary>
    /// Provides the type of creditor reference, <see cref="ReferenceType.SCOR"/> 
    /// or <see cref="ReferenceType.QRR"/> or <see cref="ReferenceType.NON"/>.
    /// </summary>
    public enum ReferenceType
    {
        /// <summary>
        /// Use <see cref="ReferenceType.QRR"/> as creditor reference type.
        /// </summary>
        QRR,
        /// <summary>
        /// Use SCOR as creditor reference type.
        /// </summary>
        SCOR,
        /// <summary>
        /// Use <see cref="ReferenceType.NON"/> as creditor reference type.
        /// </summary>
        NON
    }
}
