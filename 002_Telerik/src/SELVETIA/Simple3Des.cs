/*
 * Encrypts and decrypts strings with Triple DES, deriving both key and IV from SHA-1 hashes, and
 * carries text as UTF-16 bytes inside Base64. The constructor fixes key and IV, so any two
 * instances built from the same key string can read each other's output.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SELVETIA
{
    internal sealed class Simple3Des
    {
        private TripleDESCryptoServiceProvider TripleDes;

        public Simple3Des(string key)
        {
            TripleDes = new TripleDESCryptoServiceProvider();
            // KeySize defaults to 192 bits, so 24 bytes are needed; SHA-1 gives 20, and
            // Array.Resize pads the remaining 4 with zeros.
            TripleDes.Key = TruncateHash(key, TripleDes.KeySize / 8);
            // BlockSize is 64 bits, so the IV is the first 8 of the 20 hash bytes; it depends on
            // no input, so it is the same for every instance.
            TripleDes.IV = TruncateHash("", TripleDes.BlockSize / 8);
        }

        private byte[] TruncateHash(string key, int length)
        {
            var sha1 = new SHA1CryptoServiceProvider();
            byte[] keyBytes = Encoding.Unicode.GetBytes(key);
            byte[] hash = sha1.ComputeHash(keyBytes);
            Array.Resize(ref hash, length);
            return hash;
        }

        public string EncryptData(string plaintext)
        {
            byte[] plaintextBytes = Encoding.Unicode.GetBytes(plaintext);
            var memoryStream = new MemoryStream();
            using (var encryptor = TripleDes.CreateEncryptor())
            using (var encryptStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
            {
                encryptStream.Write(plaintextBytes, 0, plaintextBytes.Length);
                encryptStream.FlushFinalBlock();
            }
            return Convert.ToBase64String(memoryStream.ToArray());
        }

        public string DecryptData(string encryptedtext)
        {
            var returnValue = "";
            try
            {
                // Null or empty input returns an empty string; so do bad Base64 and other
                // failures, through the outer catch.
                if (string.IsNullOrEmpty(encryptedtext))
                {
                    return returnValue;
                }

                byte[] encryptedBytes = Convert.FromBase64String(encryptedtext);
                var memoryStream = new MemoryStream();
                using (var decryptor = TripleDes.CreateDecryptor())
                using (var decryptStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Write))
                {
                    decryptStream.Write(encryptedBytes, 0, encryptedBytes.Length);
                    try
                    {
                        decryptStream.FlushFinalBlock();
                    }
                    catch (Exception)
                    {
                    }
                    returnValue = Encoding.Unicode.GetString(memoryStream.ToArray());
                }
            }
            catch (Exception)
            {
            }

            return returnValue;
        }
    }
}
