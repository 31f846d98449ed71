/*
 * Encrypts an AES zip entry. CreateHeader makes a random salt, derives the keys and writes the
 * salt plus the verifier as the header, so InitKeys must come first. Blocks are encrypted and
 * their ciphertext is hashed, and the final block appends the first 10 HMAC bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Telerik.Windows.Zip
{
    internal class AesEncryptor : AesCryptoTransformBase
    {
        public AesEncryptor(EncryptionStrength encryptionStrength)
            : base(encryptionStrength)
        {

        }

        public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {            
            this.TransformBase(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
            // Hashes the ciphertext just written: inputCount bytes starting at outputOffset.
            this.hmacSha1Algorithm.AppendData(outputBuffer, outputOffset, inputCount);
            return outputBuffer.Length;
        }

        public override byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            return this.TransformFinalBlock(inputBuffer, inputOffset, inputCount, System.Threading.CancellationToken.None);
        }

        public override byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount, System.Threading.CancellationToken cancellationToken)
        {
            // The output is the ciphertext followed by the truncated code, so 5 input bytes give
            // 15 output bytes.
            int bytesLength = inputCount + AuthenticationCodeSize;
            byte[] encrypted = new byte[inputCount];
            TransformBlock(inputBuffer, 0, inputCount, encrypted, 0);
            byte[] authenticationCestHash = this.hmacSha1Algorithm.GetHashAndReset();
            byte[] output = new byte[bytesLength];
            Array.Copy(encrypted, 0, output, 0, inputCount);
            Array.Copy(authenticationCestHash, 0, output, inputCount, AuthenticationCodeSize);
            return output;
        }

        public override void CreateHeader(CompressionSettings compressionSettings = null)
        {
            this.saltSize = this.GetSaltSize();
            this.salt = new byte[this.saltSize];
            RandomNumberGenerator rnd = RandomNumberGenerator.Create();
            // A fresh random salt for each entry gives each entry its own keys, even with the same
            // password.
            rnd.GetBytes(this.salt);
            byte[] transformBytes = new byte[this.saltSize + AesCryptoTransformBase.PasswordVerificationValueSize];
            Array.Copy(this.salt, 0, transformBytes, 0, this.saltSize);
            // Runs after the salt is filled, because derivation uses it; the verifier it yields
            // fills the last two header bytes.
            this.CreateEncryptor();
            byte[] passwordVerification = new byte[AesCryptoTransformBase.PasswordVerificationValueSize];
            Array.Copy(this.Verifier, 0, transformBytes, this.saltSize, AesCryptoTransformBase.PasswordVerificationValueSize);
            this.Header.Buffer = transformBytes;
        }

        internal void InitKeys(string password)
        {
            // Only stored here; CreateHeader reads it when deriving the keys.
            this.password = password;
        }
    }
}
