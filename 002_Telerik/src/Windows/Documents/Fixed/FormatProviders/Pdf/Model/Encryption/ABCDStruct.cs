/*
 * Groups four unsigned 32-bit values in one value type.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption
{
    struct ABCDStruct
    {
        public uint A;

        public uint B;

        public uint C;

        public uint D;
    }
}
