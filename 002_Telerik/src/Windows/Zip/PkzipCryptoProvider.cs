using System;
using System.Linq;

namespace Telerik.Windows.Zip
{
    /// <summary>
    /// This class is for decryption of PKZIP encrypted data(based on the ZIP file specification v 2.0 from PKWARE).
    /// </summary>
    /// <remarks>
    /// <p>The law includes the cryptographic definitions deemed necessary to explain those algorithms currently used within
    /// the ZIP File format to PKWARE's knowledge. It is the intent of this format to consistently provide updated algorithms
    /// via PKWARE's Application Note updates. Vendors of applications desiring to add new algorithms not indicated herein
    /// may contact PKWARE.</p>
    /// </remarks>
    public class PkzipCryptoProvider : ICryptoProvider
    {
        /// <summary>
        /// After Initialize, each field is the settings object cast to its type, or null.
        /// </summary>
        private DecryptionSettings decryptorSettings;
        private PasswordEncryptionSettings encryptorSettings;

        /// <summary>
        /// This method must create an <see cref="IBlockTransform"/> instance
        /// that is capable of applying the encryption/decryption to the underlying stream.
        /// </summary>
        /// <returns>A created decryptor.</returns>
        public IBlockTransform CreateDecryptor()
        {
            PkzipDecryptor result = null;            
            PkzipDecryptor dec = null;
            try
            {
                dec = new PkzipDecryptor();
                // Decryption settings win when present. Otherwise the provider falls back to the
                // encryption password.
                var password = this.decryptorSettings == null ? this.encryptorSettings.Password : this.decryptorSettings.GetPassword();                
                dec.InitKeys(password);              

                // Set the result to dec and null so the dec is not disposed in the finally block.
                result = dec;
                dec = null;
            }
            finally
            {
                // dec is still non-null only when construction or InitKeys threw. The partly built
                // decryptor is disposed and the exception propagates.
                if (dec != null)
                {
                    dec.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// This method must create an <see cref="IBlockTransform" /> instance
        /// that is capable of applying the encryption/decryption to the underlying stream.
        /// </summary>      
        public IBlockTransform CreateEncryptor()
        {
            // Lets a provider initialized with DecryptionSettings also encrypt, by deriving
            // encryption settings from them.
            this.EnsureEncryptorSettings();

            PkzipEncryptor result = null;
            PkzipEncryptor enc = null;
            try
            {
                enc = new PkzipEncryptor();
                enc.InitKeys(this.encryptorSettings.Password);

                // A zero FileTime sets no InitData. Otherwise the single byte is bits 8-15 of
                // FileTime, so 0x00005A3C gives 0x5A.
                if (this.encryptorSettings.FileTime > 0)
                {
                    byte[] initData = new byte[] { (byte)((this.encryptorSettings.FileTime >> 8) & 0xff) };
                    enc.Header.InitData = initData;
                }

                // Set the result to enc and null so the enc is not disposed in the finally block.
                result = enc;
                enc = null;
            }
            finally
            {
                if (enc != null)
                {
                    enc.Dispose();
                }
            }

            return result;
        }
        
        /// <summary>
        /// Initializes the provider with the specified settings.
        /// </summary>
        /// <param name="settings">the input data for the crypto provider</param>
        public void Initialize(EncryptionSettingsBase settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }

            // Both fields are overwritten before validation, so even a rejected call replaces
            // earlier settings.
            this.encryptorSettings = settings as PasswordEncryptionSettings;
            this.decryptorSettings = settings as DecryptionSettings;

            // Only settings whose algorithm is PKZIP are accepted. Any other algorithm throws
            // ArgumentException.
            var isDecryption = this.decryptorSettings != null && this.decryptorSettings.EncryptionAlgorithm == EncryptionAlgorithm.PKZIP;
            var isEncryption = this.encryptorSettings != null && this.encryptorSettings.EncryptionAlgorithm == EncryptionAlgorithm.PKZIP;

            if (!isDecryption && !isEncryption)
            {
                throw new ArgumentException("Invalid argument type", "settings");
            }
        }

        /// <summary>
        /// Runs only when no encryption settings exist. FileTime is copied so CreateEncryptor can
        /// still write the header byte.
        /// </summary>
        private void EnsureEncryptorSettings()
        {
            if (this.encryptorSettings == null && this.decryptorSettings != null)
            {
                string password = this.decryptorSettings.GetPassword();
                encryptorSettings = new PasswordEncryptionSettings(
                    this.decryptorSettings.EncryptionAlgorithm) { Password = password };
                encryptorSettings.FileTime = this.decryptorSettings.FileTime;
            }
        }
    }
}
