/*
 * Crypto stream for AES entries whose footer is the 10-byte authentication code after the
 * encrypted data; all other behaviour comes from CryptoStream.
 */
namespace Telerik.Windows.Zip
{
    internal class AesCryptoStream : CryptoStream
    {
        private const int AuthenticationCodeSize = 10;       

        public AesCryptoStream(System.IO.Stream input, StreamOperationMode mode, ICryptoProvider cryptoProvider, CompressionSettings settings)
            : base(input, mode, cryptoProvider, settings)
        {

        }

        internal override int FooterSize
        {
            get
            {
                return AesCryptoStream.AuthenticationCodeSize;
            }
        }
    }
}
