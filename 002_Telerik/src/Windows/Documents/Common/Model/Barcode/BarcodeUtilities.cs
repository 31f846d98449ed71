namespace Telerik.Windows.Documents.Common.Model.Barcode
{
    /// <summary>
    /// Defines available 2D barcode types.
    /// </summary>
    public enum Symbology2DType
    {
        /// <summary>
        /// Indicates a <see cref="T:Telerik.Windows.Documents.Flow.Model.Fields.Barcode.QRField"/>.
        /// </summary>
        QR,

        /// <summary>
        /// Swiss QR.
        /// </summary>
        SwissQR
    }

    /// <summary>
    /// Defines the available 1D barcode types.
    /// </summary>
    public enum Symbology1DType
    {
        /// <summary>
        /// Codabar barcode type.
        /// </summary>
        Codabar,

        /// <summary>
        /// Code11 barcode type.
        /// </summary>
        Code11,

        /// <summary>
        /// Code25Standard barcode type.
        /// </summary>
        Code25Standard,

        /// <summary>
        /// Code25Interleaved barcode type.
        /// </summary>
        Code25Interleaved,

        /// <summary>
        /// Code39 barcode type.
        /// </summary>
        Code39,

        /// <summary>
        /// Code39Extended barcode type.
        /// </summary>
        Code39Extended,

        /// <summary>
        /// Code93 barcode type.
        /// </summary>
        Code93,

        /// <summary>
        /// Code93Extended barcode type.
        /// </summary>
        Code93Extended,

        /// <summary>
        /// Code128 barcode type.
        /// </summary>
        Code128,

        /// <summary>
        /// Code128A barcode type.
        /// </summary>
        Code128A,

        /// <summary>
        /// Code128B barcode type.
        /// </summary>
        Code128B,

        /// <summary>
        /// Code128C barcode type.
        /// </summary>
        Code128C,

        /// <summary>
        /// CodeMSI barcode type.
        /// </summary>
        CodeMSI,

        /// <summary>
        /// EAN8 barcode type.
        /// </summary>
        EAN8,

        /// <summary>
        /// EAN13 barcode type.
        /// </summary>
        EAN13,

        /// <summary>
        /// EAN128 barcode type.
        /// </summary>
        EAN128,

        /// <summary>
        /// EAN128A barcode type.
        /// </summary>
        EAN128A,

        /// <summary>
        /// EAN128B barcode type.
        /// </summary>
        EAN128B,

        /// <summary>
        /// EAN128C barcode type.
        /// </summary>
        EAN128C,

        /// <summary>
        /// Postnet barcode type.
        /// </summary>
        Postnet,

        /// <summary>
        /// UPCA barcode type.
        /// </summary>
        UPCA,

        /// <summary>
        /// UPCE barcode type.
        /// </summary>
        UPCE,

        /// <summary>
        /// UPCSupplement2 barcode type.
        /// </summary>
        UPCSupplement2,

        /// <summary>
        /// UPCSupplement5 barcode type.
        /// </summary>
        UPCSupplement5,

        /// <summary>
        /// IntelligentMail barcode type.
        /// </summary>
        IntelligentMail,

        /// <summary>
        /// Planet barcode type.
        /// </summary>
        Planet
    }
}
