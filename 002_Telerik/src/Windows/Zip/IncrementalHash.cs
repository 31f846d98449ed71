/*
 * Wraps an HMAC so data can be hashed in pieces under one key. CreateHMAC chooses the algorithm
 * and sets the key; AppendData feeds byte ranges into it; GetHashAndReset finishes the hash and
 * reinitializes the HMAC for the next message.
 */
using System;

using System.Security.Cryptography;

namespace Telerik.Windows.Zip
{
    internal class IncrementalHash : IDisposable
    {
        readonly HMAC hmacAlgorithm;

        IncrementalHash(HMAC algorithm, byte[] key)
        {
            if (algorithm == null)
            {
                throw new ArgumentNullException("hmacAlgorithm");
            }

            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            this.hmacAlgorithm = algorithm;
            this.hmacAlgorithm.Key = key;
        }

        #region Public methods / properties

        public static IncrementalHash CreateHMAC(HashAlgorithmName algorithmName, byte[] key)
        {
            HMAC hmacAlgorithm = null;

            // Only SHA1 is mapped. Any other name leaves the algorithm null, so the constructor
            // throws ArgumentNullException.
            if (algorithmName == HashAlgorithmName.SHA1)
            {
                hmacAlgorithm = new HMACSHA1();
            }

            return new IncrementalHash(hmacAlgorithm, key);
        }

        public void AppendData(byte[] data, int offset, int count)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data", "Data is null.");
            }

            if (offset < 0 || offset > data.Length)
            {
                throw new ArgumentOutOfRangeException("offset", "Offset is out of range.");
            }

            // Together with the offset check, this keeps the range inside data. For a 10-byte
            // array, offset 8 with count 3 is rejected.
            if (count < 0 || offset + count > data.Length)
            {
                throw new ArgumentOutOfRangeException("count", "Count is out of range.");
            }

            // A null output buffer means the bytes are only absorbed into the hash and nothing is
            // copied out.
            this.hmacAlgorithm.TransformBlock(data, offset, count, null, 0);
        }

        public byte[] GetHashAndReset()
        {
            var hmacBuffer = this.GetHMAC();

            this.hmacAlgorithm.Initialize();

            return hmacBuffer;
        }

        public byte[] GetHMAC()
        {
            // An empty final block completes the computation so that Hash can be read.
            this.hmacAlgorithm.TransformFinalBlock(new byte[0], 0, 0);
            return hmacAlgorithm.Hash;
        }

        public void Dispose()
        {
            this.hmacAlgorithm.Dispose();
        }
        #endregion
    }
}
