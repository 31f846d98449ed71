namespace Telerik.Windows.Zip
{
    using System.IO;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// This class is for decryption of encrypted data(based on the ZIP file specification v 2.0 from PKWARE). For each byte of data that is to
    /// be encrypted, a one byte reult is generated based on the follwoing formula:
    /// <para>byte[0] XOR Decrypt_Byte</para>
    /// <p>Dectypion is initialized with the password.</p>
    /// <p>The litst of cryptogtaphy rules: </p>
    /// <p>•Each byte of data is eXclusive-Ored with a single byte from the encryption stream to produce a single byte of cipher text.
    /// •The unencrypted data has 12 bytes of random data placed at the beginning. The first 11 bytes are followed by a byte of a
    /// specific value based on the high 8 bits of either the file CRC or file time. When spanning is used, the ZIP file must first be
    /// combined into a single file before decryption can take place.
    /// </p>
    /// </summary>
    /// <remarks>
    /// <p>The law includes the cryptographic definitions deemed necessary to explain those algorithms currently used within
    /// the ZIP File format to PKWARE's knowledge. It is the intent of this format to consistently provide updated algorithms
    /// via PKWARE's Application Note updates. Vendors of applications desiring to add new algorithms not indicated herein
    /// may contact PKWARE.</p>
    /// </remarks>
    internal class PkzipDecryptor : PkzipCryptoTransformBase
    {
        /// <summary>
        /// Initializes a new instance of the PkzipDecryptor class.
        /// </summary>
        public PkzipDecryptor()
        {
        }

        /// <summary>
        /// Transforms the specified region of the input byte array and copies the resulting transform to the specified region of the
        /// output byte array.
        /// </summary>
        /// <param name="inputBuffer">The input for which to compute the transform.</param>
        /// <param name="inputOffset">The offset into the input byte array from which to begin using data.</param>
        /// <param name="inputCount">The number of bytes in the input byte array to use as data.</param>
        /// <param name="outputBuffer">The output to which to write the transform.</param>
        /// <param name="outputOffset">The offset into the output byte array from which to begin writing data.</param>
        /// <returns>The number of bytes written.</returns>
        public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            this.ValidateParameters(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset, true);

            // Each ciphertext byte is XORed with the current key-stream byte. The keys then
            // advance with the resulting plaintext, the same byte the encryptor advanced with.
            // Advancing with the ciphertext would put the two key streams out of step after the
            // first byte.
            for (int i = 0; i < inputCount; i++)
            {
                // EncodingByte must be read before UpdateKeys, because it depends on the key state
                // that the update changes.
                byte byteResult = (byte)(inputBuffer[inputOffset + i] ^ this.EncodingByte);
                this.UpdateKeys(byteResult);
                outputBuffer[outputOffset + i] = byteResult;
            }

            // Every input byte produces one output byte, so the result always equals inputCount. A
            // zero count leaves the keys untouched.
            return inputCount;
        }

        /// <summary>
        /// Converts the specified region of the specified byte array.
        /// </summary>
        /// <param name="inputBuffer">The input for which to compute the transform.</param>
        /// <param name="inputOffset">The offset into the input byte array from which to begin using data.</param>
        /// <param name="inputCount">The number of bytes in the input byte array to use as data.</param>
        /// <returns>The output of transform as a copy of a region of the input array.</returns>
        public override byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            return this.TransformFinalBlock(inputBuffer, inputOffset, inputCount, CancellationToken.None);
        }

        /// <summary>
        /// Key state is not reset, so the final block continues the same key stream as the
        /// preceding TransformBlock calls.
        /// </summary>
        public override byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount, CancellationToken cancellationToken)
        {
            ValidateInputBufferParameters(inputBuffer, inputOffset, inputCount, false, true);

            // Sized to exactly inputCount. A zero count gives an empty array.
            byte[] outputBuffer = new byte[inputCount];
            this.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, 0);
                        
            return outputBuffer;
        }
    }
}
