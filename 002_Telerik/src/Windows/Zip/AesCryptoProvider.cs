/*
 * Creates AES encryption and decryption transforms for zip entries from the settings given to
 * Initialize, which must run first. Initialize keeps the settings as password settings for
 * encryption or as decryption settings, and it rejects any settings that do not name AES. Each
 * create method builds a transform for the configured strength and hands it the password. If that
 * setup throws, the method disposes the transform, so the caller only receives one whose keys are
 * initialized. When only decryption settings exist, the encryptor borrows their password and file
 * time.
 */
using System;

namespace Telerik.Windows.Zip
{
    /// <summary>
    /// Provides AES transform.
    /// </summary>
    public class AesCryptoProvider : ICryptoProvider
    {
        #region Fields
        /// <summary>
        /// Set by Initialize for decryption settings; its password may come from a PasswordRequired
        /// handler.
        /// </summary>
        private DecryptionSettings decryptorSettings;
        /// <summary>
        /// Set by Initialize for encryption settings, or built on demand by EnsureEncryptorSettings
        /// from the decryption settings.
        /// </summary>
        private PasswordEncryptionSettings encryptorSettings;
        #endregion Fields

        #region Construction
        /// <summary>
        /// Initializes a new instance of the AesCryptoProvider class.
        /// </summary>
        public AesCryptoProvider()
        {
            // Defaults to 256-bit keys, which gives a 16-byte salt and 32-byte derived keys in the
            // transforms.
            this.EncryptionStrength = EncryptionStrength.Aes256;
        }

        /// <summary>
        /// Initializes a new instance of the AesCryptoProvider class with a given strength.
        /// </summary>
        internal AesCryptoProvider(EncryptionStrength encryptionStrength)
        {
            this.EncryptionStrength = encryptionStrength;
        }
        #endregion Construction

        #region Properties

        internal EncryptionStrength EncryptionStrength { get; private set; }
        #endregion Properties

        #region ICryptoProvider Members

        /// <summary>
        /// Creates an AES decryptor object.
        /// </summary>
        /// <returns>An object of type IBlockTransform</returns>
        public IBlockTransform CreateDecryptor()
        {
            // The working variable is nulled only after InitKeys succeeds, so the finally block
            // disposes a half-built decryptor on failure but never the returned one.
            AesDecryptor transform = null;
            AesDecryptor decryptor = null;
            try
            {
                decryptor = new AesDecryptor(this.EncryptionStrength);
                decryptor.InitKeys(this.decryptorSettings.GetPassword());
                transform = decryptor;
                decryptor = null;
            }
            finally
            {
                if (decryptor != null)
                {
                    decryptor.Dispose();
                }
            }

            return transform;
        }

        /// <summary>
        /// Creates an AES encryptor object.
        /// </summary>
        /// <returns>An object of type IBlockTransform</returns>
        public IBlockTransform CreateEncryptor()
        {
            this.EnsureEncryptorSettings();
            AesEncryptor transform = null;
            AesEncryptor encryptor = null;
            try
            {
                encryptor = new AesEncryptor(this.EncryptionStrength);
                encryptor.InitKeys(this.encryptorSettings.Password);
                // A positive FileTime becomes one byte of header init data holding bits 8 to 15;
                // for example, FileTime 0x1234 gives 0x12.
                if (this.encryptorSettings.FileTime > 0)
                {
                    byte[] timeBytes = new byte[1];
                    timeBytes[0] = (byte)((encryptorSettings.FileTime >> 8) & 0xFF);

                    encryptor.Header.InitData = timeBytes;
                }

                transform = encryptor;
                encryptor = null;
            }
            finally
            {
                if (encryptor != null)
                {
                    encryptor.Dispose();
                }
            }

            return transform;
        }

        /// <summary>
        /// Initializes the crypto provider with the specified parameters.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public void Initialize(EncryptionSettingsBase settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }

            // Both casts run, and a type that does not match leaves its field null; at least one
            // non-null field must name AES, or ArgumentException is thrown.
            this.encryptorSettings = settings as PasswordEncryptionSettings;
            this.decryptorSettings = settings as DecryptionSettings;
            bool isDecrtyptorSettings = (this.decryptorSettings != null) && (this.decryptorSettings.EncryptionAlgorithm == EncryptionAlgorithm.AES);
            bool isEncrtyptorSettings = (this.encryptorSettings != null) && (this.encryptorSettings.EncryptionAlgorithm == EncryptionAlgorithm.AES);
            if (!(isDecrtyptorSettings || isEncrtyptorSettings))
            {
                throw new ArgumentException("Invalid argument type", "settings");
            }
        }
        #endregion
        private void EnsureEncryptorSettings()
        {
            // Fills the encryptor settings only when they are missing and decryption settings
            // exist, copying the password and the file time.
            if (this.encryptorSettings == null && this.decryptorSettings != null)
            {
                string password = this.decryptorSettings.GetPassword();
                this.encryptorSettings = new PasswordEncryptionSettings(this.decryptorSettings.EncryptionAlgorithm) { Password = password };
                this.encryptorSettings.FileTime = this.decryptorSettings.FileTime;
            }
        }
    }
}
