/*
 * Shared machinery for the AES zip transforms: key derivation, a counter-mode keystream and
 * HMAC-SHA1 authentication. A subclass sets the password and salt and then calls CreateEncryptor.
 * That call derives the AES key, the HMAC key and a two-byte password verifier from one PBKDF2
 * stream. TransformBase XORs each data byte with keystream bytes made by ECB-encrypting an
 * incrementing counter, so the same code both encrypts and decrypts. Subclasses add the ciphertext
 * to hmacSha1Algorithm, and Dispose releases both the cipher and the HMAC.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Telerik.Windows.Zip
{
    internal abstract class AesCryptoTransformBase : BlockTransformBase
    {
        internal const int EncryptionBlockSize = 16;
        internal const int PasswordVerificationValueSize = 2;
        internal const int AuthenticationCodeSize = 10;
        internal const int Rounds = 1000;
        internal byte[] salt;
        internal int saltSize;
        internal string password;
        internal System.Security.Cryptography.ICryptoTransform encryptor;
        internal IncrementalHash hmacSha1Algorithm;        
        /// <summary>
        /// Index of the next unused keystream byte in encryptionBuffer; the value 16 means the
        /// block is used up and a new one must be generated.
        /// </summary>
        internal int currentEncryptionPosition;       
        internal byte[] encryptionBuffer;
        /// <summary>
        /// Little-endian counter that starts at zero; it is padded to paddedBlockSize so the whole
        /// buffer can be passed to the ECB transform.
        /// </summary>
        internal byte[] counter;
        private int blockSize;
        private int paddedBlockSize;

        internal AesCryptoTransformBase(EncryptionStrength encryptionStrength)
        {
            this.EncryptionStrength = encryptionStrength;
        }

        public override bool CanReuseTransform
        {
            get
            {
                return true;
            }
        }

        public override bool CanTransformMultipleBlocks
        {
            get
            {
                return true;
            }
        }

        public override int InputBlockSize
        {
            get
            {
                return this.blockSize;
            }
        }

        public override int OutputBlockSize
        {
            get
            {
                return this.blockSize;
            }
        }

        public byte[] Verifier { get; private set; }
        public EncryptionStrength EncryptionStrength { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.encryptor != null)
                {
                    // Fields are nulled after disposal so a repeated Dispose does nothing.
                    this.encryptor.Dispose();
                    this.encryptor = null;
                }

                if (this.hmacSha1Algorithm != null)
                {
                    this.hmacSha1Algorithm.Dispose();
                    this.hmacSha1Algorithm = null;
                }
            }
        }

        /// <summary>
        /// Salt length depends on strength: 8, 12 or 16 bytes for 128, 192 or 256-bit keys, and any
        /// other value falls to 16.
        /// </summary>
        internal int GetSaltSize()
        {
            switch (this.EncryptionStrength)
            {
                case EncryptionStrength.Aes128: return 8;
                case EncryptionStrength.Aes192: return 12;
                case EncryptionStrength.Aes256:
                default: return 16;
            }
        }

        internal void CreateEncryptor()
        {
            // Starting at 16 makes the first data byte advance the counter from zero to one before
            // any keystream is produced.
            this.currentEncryptionPosition = EncryptionBlockSize;
            this.blockSize = this.GetBlockSize();
            // The counter and keystream buffers are rounded past the next multiple of 32: 16
            // becomes 32, 24 becomes 32 and 32 becomes 64.
            this.paddedBlockSize = System.Math.Max(this.blockSize, this.GetPaddedBlockSize());
            this.encryptionBuffer = new byte[this.paddedBlockSize];
            this.counter = new byte[this.paddedBlockSize];
            // The derived bytes must be read in this order (key, then HMAC key, then verifier),
            // because each GetBytes call continues the same PBKDF2 stream; reordering changes
            // every value.
            Rfc2898DeriveBytes rfc = new Rfc2898DeriveBytes(this.password, this.salt, Rounds);
            var aesProvider = System.Security.Cryptography.Aes.Create();
            try
            {
                aesProvider.Mode = System.Security.Cryptography.CipherMode.ECB;
                aesProvider.KeySize = this.GetKeySize();
                byte[] encryptionKey = rfc.GetBytes(blockSize);
                // ECB with a zero IV gives a raw block cipher for the counter. The finally block
                // disposes the Aes object, while the returned transform is kept and released in
                // Dispose.
                this.encryptor = aesProvider.CreateEncryptor(encryptionKey, new byte[AesCryptoTransformBase.EncryptionBlockSize]);
            }
            finally
            {
                if (aesProvider != null)
                {
                    ((IDisposable)aesProvider).Dispose();
                }
            }

            byte[] authenticationKey = rfc.GetBytes(this.blockSize);
            hmacSha1Algorithm = IncrementalHash.CreateHMAC(HashAlgorithmName.SHA1, authenticationKey);
            this.Verifier = rfc.GetBytes(PasswordVerificationValueSize);
        }

        protected void TransformBase(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            this.ValidateParameters(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset, true);
            for (int i = 0; i < inputCount; i++)
            {
                this.UpdateEncryptionBuffer();
                // The keystream byte is XORed with the input, so the same call encrypts plaintext
                // or decrypts ciphertext.
                outputBuffer[outputOffset + i] = (byte)(inputBuffer[inputOffset + i] ^ encryptionBuffer[currentEncryptionPosition++]);
            }
        }

        private void UpdateEncryptionBuffer()
        {
            if (this.currentEncryptionPosition == AesCryptoTransformBase.EncryptionBlockSize)
            {
                this.IncrementCounter();
                this.EncryptCounter();
                this.currentEncryptionPosition = 0;
            }
        }

        private void IncrementCounter()
        {
            int position = 0;
            // Carry moves upward from byte 0: 0xFF at byte 0 wraps to 0 and increments byte 1.
            while (++this.counter[position] == 0)
            {
                position++;
            }
        }

        private void EncryptCounter()
        {
            // The whole padded counter is encrypted, but only the first 16 output bytes are used
            // before the position wraps.
            this.encryptor.TransformBlock(this.counter, 0, this.paddedBlockSize, this.encryptionBuffer, 0);
        }

        private int GetPaddedBlockSize()
        {
            int keySize = this.GetBlockSize();
            int paddingBytes = 32 - keySize % 32;
            return keySize + paddingBytes;
        }

        private int GetBlockSize()
        {
            // Key size in bytes, which also sets the PBKDF2 output lengths: 16, 24 or 32.
            int keyOctetSize = GetKeySize() / 8; //Hash Key length.
            return keyOctetSize;
        }

        private int GetKeySize()
        {
            int keySize = 0;
            switch (this.EncryptionStrength)
            {
                case EncryptionStrength.Aes128:
                    {
                        keySize = 128;
                        break;
                    }

                case EncryptionStrength.Aes192:
                    {
                        keySize = 192;
                        break;
                    }
                case EncryptionStrength.Aes256:
                    {
                        keySize = 256;
                        break;
                    }
            }

            return keySize;
        }
    }
}
