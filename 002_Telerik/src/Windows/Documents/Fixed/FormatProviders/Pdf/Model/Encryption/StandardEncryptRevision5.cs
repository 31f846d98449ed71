/*
 * Derives, stores and checks the password data for a PDF standard security handler built on
 * SHA-256 and AES. It covers the U and O strings, their encrypted key copies UE and OE, and the
 * encrypted permissions block Perms. On opening, each Authenticate method first runs
 * CalculateEncryptionKey, which tries the password as owner, then as user, unwraps the file key
 * from OE or UE, checks it against Perms and stores the key or null in EncryptionKey; a separate
 * hash then decides the result. On saving, the Calculate methods build the same structures from a
 * given key, and the owner step needs the finished user value. Encrypt and Decrypt use the stored
 * key with AES-CBC, putting a random 16-byte IV in front of each ciphertext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption
{
    /// <summary>
    /// Implements the standard security handler based on R5.
    /// </summary>
    internal class StandardEncryptRevision5 : StandardEncryptBase
    {
        /// <summary>
        /// Dictionary keys for the three strings this revision adds next to the User, Owner and
        /// Permissions values the base class exposes.
        /// </summary>
        private const string OwnerEncryptionKeyName = "OE";
        private const string UserEncryptionKeyName = "UE";
        private const string PermissionsEncryptedName = "Perms";

        /// <summary>
        /// All-zero IV used when wrapping or unwrapping the file key with CBC, and passed along
        /// with ECB for Perms, where it has no effect; it is shared by every instance, so its bytes
        /// must stay zero.
        /// </summary>
        protected static readonly byte[] InitializationVectorOfZero = new byte[16];
        private readonly DirectLoadOnDemandProperty<PdfString> ownerEncryptionKey;
        private readonly DirectLoadOnDemandProperty<PdfString> userEncryptionKey;
        private readonly DirectLoadOnDemandProperty<PdfString> permissionsEncrypted;

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardEncryptRevision5" /> class.
        /// </summary>
        public StandardEncryptRevision5()
        {
            // Each property is registered under its dictionary key, so OE, UE and Perms in the
            // encryption dictionary map onto these fields.
            this.ownerEncryptionKey = this.RegisterDirectProperty<PdfString>(new PdfPropertyDescriptor(StandardEncryptRevision5.OwnerEncryptionKeyName, true));
            this.userEncryptionKey = this.RegisterDirectProperty<PdfString>(new PdfPropertyDescriptor(StandardEncryptRevision5.UserEncryptionKeyName, true));
            this.permissionsEncrypted = this.RegisterDirectProperty<PdfString>(new PdfPropertyDescriptor(StandardEncryptRevision5.PermissionsEncryptedName, true));
        }

        /// <summary>
        /// Gets or sets the Owner Encryption Key.
        /// </summary>
        public PdfString OwnerEncryptionKey
        {
            get
            {
                return this.ownerEncryptionKey.GetValue(true);
            }

            set
            {
                this.ownerEncryptionKey.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets the User Encryption Key.
        /// </summary>
        public PdfString UserEncryptionKey
        {
            get
            {
                return this.userEncryptionKey.GetValue(true);
            }

            set
            {
                this.userEncryptionKey.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets the encrypted permissions for the document.
        /// </summary>
        public PdfString PermissionsEncrypted
        {
            get
            {
                return this.permissionsEncrypted.GetValue(true);
            }

            set
            {
                this.permissionsEncrypted.SetValue(value);
            }
        }

        /// <summary>
        /// Authenticates the user password.
        /// </summary>
        /// <param name="id">The TrailerId bytes array.</param>
        /// <param name="password">The user password.</param>
        /// <returns>True if the user password is authenticated, otherwise false.</returns>
        public override bool AuthenticateUserPassword(byte[] id, string password)
        {
            // EncryptionKey is overwritten before the check below, so a failed attempt replaces
            // any earlier key, with null when neither password matched or the Perms check failed.
            this.EncryptionKey = this.CalculateEncryptionKey(
                password,
                this.User.Value,
                this.UserEncryptionKey.Value,
                this.Owner.Value,
                this.OwnerEncryptionKey.Value,
                this.PermissionsEncrypted.Value,
                this.Permissions.Value,
                this.EncryptMetadata.Value);

            byte[] contentHash;
            using (var sha = SHA256.Create())
            {
                // User check: SHA-256 over the password bytes (at most 127) followed by U bytes
                // 32-39, compared with U bytes 0-31; a 48-byte U holds hash 0-31, validation salt
                // 32-39 and key salt 40-47.
                IEnumerable<byte> utf8Password = StandardEncryptRevision5.GetUtf8Password(password);
                IEnumerable<byte> validationSalt = StandardEncryptRevision5.GetValidationSalt(this.User.Value);
                IEnumerable<byte> concatenation = utf8Password.Concat(validationSalt);
                contentHash = sha.ComputeHash(concatenation.ToArray());
            }

            // CompareBytes indexes both arrays up to 32, so a User value shorter than 32 bytes
            // throws instead of returning false.
            bool isAuthenticated = StandardEncryptRevision5.CompareBytes(this.User.Value, contentHash, 32);
            return isAuthenticated;
        }

        /// <summary>
        /// Authenticates the owner password.
        /// </summary>
        /// <param name="id">The TrailerId bytes array.</param>
        /// <param name="password">The owner password.</param>
        /// <returns>True if the owner password is authenticated, otherwise false.</returns>
        public override bool AuthenticateOwnerPassword(byte[] id, string password)
        {
            this.EncryptionKey = this.CalculateEncryptionKey(
                password,
                this.User.Value,
                this.UserEncryptionKey.Value,
                this.Owner.Value,
                this.OwnerEncryptionKey.Value,
                this.PermissionsEncrypted.Value,
                this.Permissions.Value,
                this.EncryptMetadata.Value);

            byte[] contentHash;
            using (var sha = SHA256.Create())
            {
                IEnumerable<byte> utf8Password = StandardEncryptRevision5.GetUtf8Password(password);
                IEnumerable<byte> validationSalt = StandardEncryptRevision5.GetValidationSalt(this.Owner.Value);
                // The owner hash also covers the first 48 bytes of U, so a changed U entry makes a
                // correct owner password fail.
                IEnumerable<byte> concatenation = utf8Password.Concat(validationSalt).Concat(this.User.Value.Take(48));
                contentHash = sha.ComputeHash(concatenation.ToArray());
            }

            // Compares the 32-byte hash with the first 32 bytes of O; O uses the same hash,
            // validation salt and key salt layout as U.
            bool isAuthenticated = StandardEncryptRevision5.CompareBytes(this.Owner.Value, contentHash, 32);
            return isAuthenticated;
        }

        /// <summary>
        /// Encrypts the specified data.
        /// </summary>
        /// <param name="objectNo">The object no.</param>
        /// <param name="generationNo">The generation no.</param>
        /// <param name="data">The data.</param>
        /// <param name="filterValue">The filter value.</param>
        /// <returns>The encrypted data.</returns>
        public override byte[] Encrypt(int objectNo, int generationNo, byte[] data, string filterValue)
        {
            // Null data throws here, before any context is built.
            Guard.ThrowExceptionIfNull(data, "data");
            // The key is whatever the last authenticate call or the saving path left in
            // EncryptionKey, and the CryptFilterMethod checked later is carried in this context.
            StandardEncryptionContext context = StandardEncryptBase.GetEncryptionContext(this, objectNo, generationNo, data, this.EncryptionKey, filterValue);
            byte[] encrypted = this.Encrypt(context);
            return encrypted;
        }

        /// <summary>
        /// Decrypts the specified data.
        /// </summary>
        /// <param name="objectNo">The object no.</param>
        /// <param name="generationNo">The generation no.</param>
        /// <param name="data">The data.</param>
        /// <param name="filterValue">The filter value.</param>
        /// <returns>The decrypted data.</returns>
        public override byte[] Decrypt(int objectNo, int generationNo, byte[] data, string filterValue)
        {
            Guard.ThrowExceptionIfNull(data, "data");
            StandardEncryptionContext context = StandardEncryptBase.GetEncryptionContext(this, objectNo, generationNo, data, this.EncryptionKey, filterValue);
            byte[] decrypted = this.Decrypt(context);
            return decrypted;
        }

        internal override byte[] Encrypt(StandardEncryptionContext context)
        {
            Guard.ThrowExceptionIfNull(context.InputData, "context.InputData");
            // Only AESV3 is accepted; a context with any other crypt filter method throws instead
            // of being processed.
            Guard.ThrowExceptionIfNotEqual(CryptFilterMethod.AESV3, context.CryptFilterMethod, string.Format("Not supported crypt filter method: {0}", context.CryptFilterMethod));

            // A fresh random IV on every call means the same plaintext gives a different
            // ciphertext each time.
            byte[] nInitialVector = new byte[16];
            StandardEncryptBase.cryptographicRandom.GetBytes(nInitialVector);

            var encryptedBytes = AES.Encrypt(context.InputData, context.EncryptionKey, nInitialVector, CipherMode.CBC);
            // Output is the IV followed by the ciphertext, so its length is 16 plus the ciphertext
            // length; Decrypt reads this layout back.
            byte[] returnValue = nInitialVector.Concat(encryptedBytes).ToArray();
            return returnValue;
        }

        internal override byte[] Decrypt(StandardEncryptionContext context)
        {
            Guard.ThrowExceptionIfNull(context.InputData, "context.InputData");
            Guard.ThrowExceptionIfNotEqual(CryptFilterMethod.AESV3, context.CryptFilterMethod, string.Format("Not supported crypt filter method: {0}", context.CryptFilterMethod));

            // Fetch inital vector from first 16 bytes
            byte[] initializationVector = new byte[16];
            // Input shorter than 16 bytes makes this copy throw.
            Array.Copy(context.InputData, initializationVector, initializationVector.Length);

            // The rest after the IV is the ciphertext; for a 48-byte input that is bytes 16-47, 32
            // bytes.
            byte[] truncated = new byte[context.InputData.Length - initializationVector.Length];
            Array.Copy(context.InputData, initializationVector.Length, truncated, 0, truncated.Length);

            byte[] decryptedBytes = AES.Decrypt(truncated, context.EncryptionKey, initializationVector, CipherMode.CBC).ToArray();
            return decryptedBytes;
        }

        /// <summary>
        /// Returns the file key when the password matches the owner or the user entry and the key
        /// decrypts Perms to the stored values; otherwise returns null. The owner branch is tried
        /// first, and the user branch runs only when it fails.
        /// </summary>
        internal virtual byte[] CalculateEncryptionKey(string password, byte[] userKey, byte[] userEncryptionKey, byte[] ownerKey, byte[] ownerEncryptionKey, byte[] permissionsEncrypted, int permissions, bool isMetadataEncrypted)
        {
            // The normalized password bytes are computed once and reused by every hash below.
            IEnumerable<byte> utf8Password = StandardEncryptRevision5.GetUtf8Password(password);

            byte[] contentHash;
            using (var sha = SHA256.Create())
            {
                // Owner validation input: password bytes, O bytes 32-39, then U bytes 0-47.
                IEnumerable<byte> validationSalt = StandardEncryptRevision5.GetValidationSalt(ownerKey);
                IEnumerable<byte> usr = userKey.Take(48);

                IEnumerable<byte> concatenation = utf8Password.Concat(validationSalt).Concat(usr);

                contentHash = sha.ComputeHash(concatenation.ToArray());
            }

            byte[] encryptionKeyBytes = null;
            bool ownerPasswordValidation = StandardEncryptRevision5.CompareBytes(contentHash, ownerKey, 32);

            if (ownerPasswordValidation)
            {
                byte[] sha256;
                using (var sha = SHA256.Create())
                {
                    // Owner key hash: password bytes, O bytes 40-47 and U bytes 0-47; its 32-byte
                    // SHA-256 result is the AES-256 key that unwraps OE.
                    IEnumerable<byte> keySalt = StandardEncryptRevision5.GetKeySalt(ownerKey);
                    IEnumerable<byte> usr = userKey.Take(48);

                    IEnumerable<byte> concatenation = utf8Password.Concat(keySalt).Concat(usr);

                    sha256 = sha.ComputeHash(concatenation.ToArray());
                }

                // No padding, so OE must be a whole number of 16-byte blocks, and the unwrapped
                // key has the same length.
                encryptionKeyBytes = AES.Decrypt(ownerEncryptionKey, sha256, StandardEncryptRevision5.InitializationVectorOfZero, CipherMode.CBC, System.Security.Cryptography.PaddingMode.None).ToArray();
            }
            else
            {
                byte[] sha256;
                using (var sha = SHA256.Create())
                {
                    // User validation input: password bytes followed by U bytes 32-39, with no
                    // other entry mixed in.
                    IEnumerable<byte> validationSalt = StandardEncryptRevision5.GetValidationSalt(userKey);
                    IEnumerable<byte> concatenation = utf8Password.Concat(validationSalt);
                    sha256 = sha.ComputeHash(concatenation.ToArray());
                }

                bool userPasswordValidation = StandardEncryptRevision5.CompareBytes(sha256, userKey, 32);

                if (userPasswordValidation)
                {
                    byte[] userKeySha256;
                    using (var sha = SHA256.Create())
                    {
                        // User key hash: password bytes followed by U bytes 40-47, used as the AES
                        // key that unwraps UE.
                        IEnumerable<byte> keySalt = StandardEncryptRevision5.GetKeySalt(userKey);
                        IEnumerable<byte> concatenation = utf8Password.Concat(keySalt);

                        userKeySha256 = sha.ComputeHash(concatenation.ToArray());
                    }

                    encryptionKeyBytes = AES.Decrypt(userEncryptionKey, userKeySha256, StandardEncryptRevision5.InitializationVectorOfZero, CipherMode.CBC, System.Security.Cryptography.PaddingMode.None).ToArray();
                }
            }

            // A key passes only if it decrypts Perms to the stored permissions, the metadata flag
            // and the "adb" marker, and only then is it returned.
            bool permissionsValid = encryptionKeyBytes != null && StandardEncryptRevision5.ValidatePermissions(encryptionKeyBytes, permissionsEncrypted, permissions, isMetadataEncrypted);
            if (!permissionsValid)
            {
                return null;
            }

            return encryptionKeyBytes;
        }

        /// <summary>
        /// Normalizes with SASLprep, encodes as UTF-8 and keeps at most the first 127 bytes; for a
        /// 200-byte password that is bytes 0-126.
        /// </summary>
        protected static IEnumerable<byte> GetUtf8Password(string password)
        {
            string normalizedPassword = SASLprep.Query(password);
            string utf8Password = StandardEncryptRevision5.UnicodeToUTF8(normalizedPassword);
            // UnicodeToUTF8 returns one char per UTF-8 byte with values 0-255, so casting each
            // char back to byte restores the exact bytes; "é" gives two chars and then two bytes.
            byte[] utf8Bytes = !string.IsNullOrEmpty(utf8Password) ? utf8Password.Select(c => (byte)c).ToArray() : new byte[0];

            IEnumerable<byte> password127 = utf8Bytes;
            // The 127 limit counts bytes, not characters, so a multi-byte character at the
            // boundary can be cut.
            int validLength = Math.Min(password127.Count(), 127);
            IEnumerable<byte> validationPassword = password127.Take(validLength);
            return validationPassword;
        }

        protected static IEnumerable<byte> GetValidationSalt(byte[] value)
        {
            // Bytes 32-39; a shorter array gives fewer or no bytes rather than throwing.
            IEnumerable<byte> validationSalt = value.Skip(32).Take(8);
            return validationSalt;
        }

        protected static IEnumerable<byte> GetKeySalt(byte[] value)
        {
            // Bytes 40-47; like the validation salt, a short array gives a shorter salt.
            IEnumerable<byte> keySalt = value.Skip(40).Take(8);
            return keySalt;
        }

        internal static string UnicodeToUTF8(string from)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(from);
            // Each byte becomes one char, so the string length equals the UTF-8 byte count and is
            // not readable text for non-ASCII input.
            return new string(bytes.Select(b => (char)b).ToArray());
        }

        /// <summary>
        /// Compares only the first range bytes and stops at the first mismatch; either array
        /// shorter than range throws.
        /// </summary>
        internal static bool CompareBytes(byte[] bytes1, byte[] bytes2, int range)
        {
            for (int i = 0; i < range; i++)
            {
                if (bytes1[i] != bytes2[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds U and UE for saving, the reverse of the user branch of CalculateEncryptionKey.
        /// </summary>
        internal virtual void CalculateUserPasswordAndUserEncryption(string password, byte[] encryptionKey, out byte[] userPassword, out byte[] userEncryption)
        {
            byte[] passwordBytes = StandardEncryptRevision5.GetPasswordAsBytes(password);

            // One random 16-byte draw is split into an 8-byte validation salt (first half) and an
            // 8-byte key salt (second half).
            byte[] validationAndKeySalt = new byte[16];
            StandardEncryptBase.cryptographicRandom.GetBytes(validationAndKeySalt);

            IEnumerable<byte> validationSalt = validationAndKeySalt.Take(8);
            IEnumerable<byte> keySalt = validationAndKeySalt.Skip(8).Take(8);

            using (var sha = SHA256.Create())
            {
                IEnumerable<byte> validationData = passwordBytes.Concat(validationSalt).ToArray();
                byte[] shaDataForValidation = sha.ComputeHash(validationData.ToArray());

                // U is 32 hash bytes, then the validation salt, then the key salt, 48 bytes in
                // all, matching the offsets GetValidationSalt and GetKeySalt read.
                userPassword = shaDataForValidation.Concat(validationSalt).Concat(keySalt).ToArray();

                IEnumerable<byte> usrKeyData = passwordBytes.Concat(keySalt).ToArray();
                byte[] usrKeyHash = sha.ComputeHash(usrKeyData.ToArray());
                sha.Dispose();

                // Wraps the file key under SHA-256(password bytes + key salt) with a zero IV and
                // no padding, so the key length must be a multiple of 16.
                userEncryption = AES.Encrypt(encryptionKey, usrKeyHash, StandardEncryptRevision5.InitializationVectorOfZero, CipherMode.CBC, System.Security.Cryptography.PaddingMode.None).ToArray();
            }
        }

        /// <summary>
        /// Builds O and OE; userKey should be the 48-byte U from
        /// CalculateUserPasswordAndUserEncryption, since it is fed into both hashes.
        /// </summary>
        internal virtual void CalculateOwnerPasswordAndOwnerEncryption(string password, byte[] encryptionKey, byte[] userKey, out byte[] ownerPassword, out byte[] ownerEncryption)
        {
            byte[] passwordBytes = StandardEncryptRevision5.GetPasswordAsBytes(password);

            byte[] validationAndKeySalt = new byte[16];
            StandardEncryptBase.cryptographicRandom.GetBytes(validationAndKeySalt);

            IEnumerable<byte> validationSalt = validationAndKeySalt.Take(8);
            IEnumerable<byte> keySalt = validationAndKeySalt.Skip(8).Take(8);

            using (var sha = SHA256.Create())
            {
                // userKey is concatenated whole, while CalculateEncryptionKey takes only its first
                // 48 bytes, so the two agree when the U passed here is 48 bytes.
                IEnumerable<byte> concatStrings = passwordBytes.Concat(validationSalt).Concat(userKey).ToArray();
                byte[] shaDataForValidation = sha.ComputeHash(concatStrings.ToArray());

                ownerPassword = shaDataForValidation.Concat(validationSalt).Concat(keySalt).ToArray();

                IEnumerable<byte> keyData = passwordBytes.Concat(keySalt).Concat(userKey).ToArray();
                byte[] keyHash = sha.ComputeHash(keyData.ToArray());
                sha.Dispose();

                // OE wraps the same file key as UE but under the owner key hash, so either
                // password unwraps the same key.
                ownerEncryption = AES.Encrypt(encryptionKey, keyHash, StandardEncryptRevision5.InitializationVectorOfZero, CipherMode.CBC, System.Security.Cryptography.PaddingMode.None).ToArray();
            }
        }

        /// <summary>
        /// Builds the 16-byte block: permissions as little-endian in bytes 0-3, 0xFF in bytes 4-7,
        /// 'T' or 'F' for metadata in byte 8, "adb" in bytes 9-11 and random bytes in 12-15; it is
        /// then encrypted with the file key.
        /// </summary>
        internal static byte[] CalculatePermissionsEncrypted(int permissions, byte[] encryptionKey, bool isMetadataEncrypted)
        {
            byte[] cryptedData = new byte[16];

            // Masking with 0xFF makes the arithmetic shift of a negative value harmless; -3904
            // (0xFFFFF0C0) is stored as C0 F0 FF FF.
            cryptedData[0] = (byte)(permissions & 0xFF);
            cryptedData[1] = (byte)(permissions >> 8 & 0xFF);
            cryptedData[2] = (byte)(permissions >> 16 & 0xFF);
            cryptedData[3] = (byte)(permissions >> 24 & 0xFF);
            cryptedData[4] = 0xFF;
            cryptedData[5] = 0xFF;
            cryptedData[6] = 0xFF;
            cryptedData[7] = 0xFF;
            cryptedData[8] = (byte)(isMetadataEncrypted ? 'T' : 'F');
            cryptedData[9] = (byte)'a';
            cryptedData[10] = (byte)'d';
            cryptedData[11] = (byte)'b';

            byte[] randomBytes = new byte[4];
            StandardEncryptBase.cryptographicRandom.GetBytes(randomBytes);

            for (int i = 12; i <= 15; i++)
            {
                cryptedData[i] = randomBytes[i - 12];
            }

            // Exactly one 16-byte block, so ECB without padding works and the zero IV is ignored.
            byte[] encryptedDataArray = AES.Encrypt(cryptedData, encryptionKey, StandardEncryptRevision5.InitializationVectorOfZero,
                CipherMode.ECB, System.Security.Cryptography.PaddingMode.None).ToArray();

            return encryptedDataArray;
        }

        /// <summary>
        /// Decrypts Perms with the candidate key and checks the marker, the permissions and the
        /// metadata flag; bytes 4-7 and 12-15 are not checked.
        /// </summary>
        internal static bool ValidatePermissions(byte[] encryptionKey, byte[] permissionsEncryptedValue, int permissionsValue, bool isMetadataEncrypted)
        {
            // Perms must be a whole number of 16-byte blocks, and at least 12 decrypted bytes are
            // indexed below or the method throws.
            byte[] decryptedData = AES.Decrypt(permissionsEncryptedValue, encryptionKey, StandardEncryptRevision5.InitializationVectorOfZero, CipherMode.ECB, System.Security.Cryptography.PaddingMode.None).ToArray();

            bool isAdbValid = decryptedData[9] == 'a' && decryptedData[10] == 'd' && decryptedData[11] == 'b';

            // Rebuilds the little-endian int; byte 3 shifted by 24 sets the sign bit, so C0 F0 FF
            // FF gives back -3904.
            var intValue = (((decryptedData[3] & 0xFF) << 24) |
                ((decryptedData[2] & 0xFF) << 16) |
                ((decryptedData[1] & 0xFF) << 8) |
                (decryptedData[0]));

            bool isPermissionsValid = intValue == permissionsValue;

            // 'T' is expected when metadata is encrypted and 'F' otherwise, so a flag that differs
            // from the Perms byte rejects the key.
            bool isMetadataEncryptedValid = isMetadataEncrypted ? decryptedData[8] == 'T' : decryptedData[8] == 'F';

            bool isValid = isAdbValid && isPermissionsValid && isMetadataEncryptedValid;
            return isValid;
        }

        /// <summary>
        /// The bytes of GetUtf8Password, normalized and cut to the first 127, so saving hashes
        /// what opening hashes. A null or empty password gives an empty array.
        /// </summary>
        private static byte[] GetPasswordAsBytes(string password)
        {
            byte[] passwordBytes = !string.IsNullOrEmpty(password) ? StandardEncryptRevision5.GetUtf8Password(password).ToArray() : new byte[0];
            return passwordBytes;
        }
    }
}
