/*
 * Decrypts an AES zip entry and checks its integrity. The stream first reads a header of salt plus
 * two verifier bytes; ProcessHeader then derives the keys and rejects a wrong password. Each data
 * block is added to the HMAC as ciphertext and then decrypted. ProcessFooter stores the trailing
 * authentication code, and the final block checks it.
 */
using System;

namespace Telerik.Windows.Zip
{
    internal class AesDecryptor : AesCryptoTransformBase
    {
        private byte[] authenticationCode;

        public AesDecryptor(EncryptionStrength encryptionStrength)
            : base(encryptionStrength)
        {

        }

        public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            // Ciphertext is hashed before decryption, which matches the encryptor, since that
            // class hashes its output.
            this.hmacSha1Algorithm.AppendData(inputBuffer, inputOffset, inputCount);
            this.TransformBase(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
            return outputBuffer.Length;
        }

        public override byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            return this.TransformFinalBlock(inputBuffer, inputOffset, inputCount, System.Threading.CancellationToken.None);
        }

        public override byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount, System.Threading.CancellationToken cancellationToken)
        {
            byte[] temp = new byte[inputCount];
            Array.Copy(inputBuffer, 0, temp, 0, inputCount);
            byte[] output = new byte[inputCount];
            TransformBlock(temp, 0, inputCount, output, 0);
            this.CheckAuthenticateCode();
            return output;
        }

        private void CheckAuthenticateCode()
        {
            byte[] calculatedAuthenticationCode = this.hmacSha1Algorithm.GetHashAndReset();
            byte[] foundAuthenticationBytes = this.authenticationCode;
            // Only the first 10 of the 20 HMAC-SHA1 bytes are compared with the code stored by
            // ProcessFooter, so ProcessFooter must run before the final block.
            for (int i = 0; i < AuthenticationCodeSize; i++)
            {
                if (calculatedAuthenticationCode[i] != foundAuthenticationBytes[i])
                {
                    throw new Exception("The AES Authentication Code does not match. This exception indicates a failure in the super-CRC check on the data within the file after compression and encryption, suggesting potential damage to the file.");
                }
            }
        }

        public override void InitHeaderReading(CompressionSettings compressionSettings = null)
        {
            this.saltSize = this.GetSaltSize();
            // Compute header size
            int headerBytesToRead = this.saltSize + 2;
            // For AES-256 this is 16 salt bytes plus 2 verifier bytes, 18 in all.
            this.Header.BytesToRead = headerBytesToRead;
        }

        public override void InitFooterReading(int compressedSize)
        {
            this.Footer.BytesToRead = AesCryptoTransformBase.AuthenticationCodeSize;
            // The bytes between the header and the footer are skipped to reach the code; for
            // example, a compressed size of 1000 with AES-256 skips 1000 - (16 + 2 + 10) = 972.
            int bytesToSkip = compressedSize - (this.saltSize + 2 + AesCryptoTransformBase.AuthenticationCodeSize);
            this.Footer.BytesToSkip = bytesToSkip;
        }

        public override void ProcessHeader()
        {
            this.salt = new byte[this.saltSize];
            Array.Copy(this.Header.Buffer, this.salt, this.saltSize);
            byte[] passwordVerification = new byte[AesCryptoTransformBase.PasswordVerificationValueSize];
            Array.Copy(this.Header.Buffer, this.saltSize, passwordVerification, 0, AesCryptoTransformBase.PasswordVerificationValueSize);
            this.Header.BytesToRead = 0;
            // Must follow the salt copy, because key derivation reads the salt; the verifier it
            // produces is then compared with the header bytes.
            this.CreateEncryptor();
            VerifyPassword(this.Verifier, passwordVerification);
        }

        public override void ProcessFooter()
        {
            this.authenticationCode = new byte[AesCryptoTransformBase.AuthenticationCodeSize];
            Array.Copy(this.Footer.Buffer, this.authenticationCode, AesCryptoTransformBase.AuthenticationCodeSize);
            this.Footer.BytesToRead = 0;
            this.Footer.BytesToSkip = 0;
        }

        internal void InitKeys(string password)
        {
            this.password = password;
        }

        private static void VerifyPassword(byte[] verifier, byte[] passwordVerification)
        {
            // A mismatch in either byte throws before any data is decrypted.
            if (verifier[0] != passwordVerification[0] || verifier[1] != passwordVerification[1])
            {
                throw new InvalidOperationException("Password verification failed.");
            }
        }
    }
}
