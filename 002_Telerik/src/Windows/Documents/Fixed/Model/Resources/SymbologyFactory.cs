/*
 * Maps barcode symbology enum values to new encoder objects, with one method for one-dimensional
 * types and one for two-dimensional types. Each call builds a fresh instance, and any value
 * without a case gives null.
 */
using QUARIZA.Telerik.Barcode.Symbology;
using Telerik.Windows.Documents.Common.Model.Barcode;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal class SymbologyFactory
    {
        /// <summary>
        /// Each listed Symbology1DType gets its own class, including the A, B and C variants of
        /// Code 128 and EAN 128. A new object is returned on every call, so callers can configure
        /// it without affecting other barcodes.
        /// </summary>
        internal static Symbology1D GetSymbology1DInstance(Symbology1DType symbologyType)
        {
            switch (symbologyType)
            {
                case Symbology1DType.Codabar:
                    return new Codabar();
                case Symbology1DType.Code11:
                    return new Code11();
                case Symbology1DType.Code25Standard:
                    return new Code25Standard();
                case Symbology1DType.Code25Interleaved:
                    return new Code25Interleaved();
                case Symbology1DType.Code39:
                    return new Code39();
                case Symbology1DType.Code39Extended:
                    return new Code39Extended();
                case Symbology1DType.Code93:
                    return new Code93();
                case Symbology1DType.Code93Extended:
                    return new Code93Extended();
                case Symbology1DType.Code128:
                    return new Code128();
                case Symbology1DType.Code128A:
                    return new Code128A();
                case Symbology1DType.Code128B:
                    return new Code128B();
                case Symbology1DType.Code128C:
                    return new Code128C();
                case Symbology1DType.CodeMSI:
                    return new CodeMSI();
                case Symbology1DType.EAN8:
                    return new EAN8();
                case Symbology1DType.EAN13:
                    return new EAN13();
                case Symbology1DType.EAN128:
                    return new EAN128();
                case Symbology1DType.EAN128A:
                    return new EAN128A();
                case Symbology1DType.EAN128B:
                    return new EAN128B();
                case Symbology1DType.EAN128C:
                    return new EAN128C();
                case Symbology1DType.Postnet:
                    return new Postnet();
                case Symbology1DType.UPCA:
                    return new UPCA();
                case Symbology1DType.UPCE:
                    return new UPCE();
                case Symbology1DType.UPCSupplement2:
                    return new UPCSupplement2();
                case Symbology1DType.UPCSupplement5:
                    return new UPCSupplement5();
                case Symbology1DType.IntelligentMail:
                    return new IntelligentMail();
                case Symbology1DType.Planet:
                    return new Planet();
                // Unlisted values, including any added to the enum later, return null, so callers
                // must check the result before encoding.
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Only QR and Swiss QR are supported here, and the result is typed as SymbologyBase, not
        /// Symbology1D. Any other value returns null.
        /// </summary>
        internal static SymbologyBase GetSymbology2DInstance(Symbology2DType symbologyType)
        {
            switch (symbologyType)
            {
                case Symbology2DType.QR:
                    return new QRCode();
                case Symbology2DType.SwissQR:
                    return new SwissQRCode();
                default:
                    return null;
            }
        }
    }
}
