// Stands in for the block-transform base of Telerik's zip library (not in this repository):
// the transform contract the AES, PKZIP and Store transforms of the fragment implement.
namespace Telerik.Windows.Zip
{
    using System;
    using System.Threading;

    public interface IBlockTransform : IDisposable
    {
        bool CanReuseTransform { get; }
        bool CanTransformMultipleBlocks { get; }
        bool FixedInputBlockSize { get; }
        TransformationHeader Header { get; }
        TransformationFooter Footer { get; }
        int InputBlockSize { get; }
        int OutputBlockSize { get; }
        void CreateHeader(CompressionSettings compressionSettings = null);
        void InitHeaderReading(CompressionSettings compressionSettings = null);
        void InitFooterReading(int compressedSize);
        void ProcessHeader();
        void ProcessFooter();
        int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
        byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount);
        byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount, CancellationToken cancellationToken);
    }

    public class CompressionSettings
    {
        public CompressionMethod Method { get; set; }
    }

    public abstract class BlockTransformBase : IBlockTransform
    {
        protected BlockTransformBase()
        {
            this.Header = new TransformationHeader();
            this.Footer = new TransformationFooter();
            this.FixedInputBlockSize = true;
        }

        public abstract bool CanReuseTransform { get; }
        public abstract bool CanTransformMultipleBlocks { get; }
        public abstract int InputBlockSize { get; }
        public abstract int OutputBlockSize { get; }
        public bool FixedInputBlockSize { get; protected set; }
        public TransformationHeader Header { get; private set; }
        public TransformationFooter Footer { get; private set; }

        public virtual void CreateHeader(CompressionSettings compressionSettings = null) { }
        public virtual void InitHeaderReading(CompressionSettings compressionSettings = null) { }
        public virtual void InitFooterReading(int compressedSize) { }
        public virtual void ProcessHeader() { }
        public virtual void ProcessFooter() { }
        public abstract int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
        public abstract byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount);
        public abstract byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount, CancellationToken cancellationToken);

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected abstract void Dispose(bool disposing);

        protected void ValidateParameters(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset, bool allowZeroCount)
        {
            this.ValidateInputBufferParameters(inputBuffer, inputOffset, inputCount, false, allowZeroCount);
            if (outputBuffer == null) throw new ArgumentNullException("outputBuffer");
            if (outputOffset < 0 || outputOffset + inputCount > outputBuffer.Length) throw new ArgumentOutOfRangeException("outputOffset");
        }

        protected void ValidateInputBufferParameters(byte[] inputBuffer, int inputOffset, int inputCount, bool validateBlockSize, bool allowZeroCount)
        {
            if (inputBuffer == null) throw new ArgumentNullException("inputBuffer");
            if (inputOffset < 0 || inputOffset > inputBuffer.Length) throw new ArgumentOutOfRangeException("inputOffset");
            if (inputCount < 0 || inputCount > inputBuffer.Length - inputOffset || (!allowZeroCount && inputCount == 0)) throw new ArgumentOutOfRangeException("inputCount");
            if (validateBlockSize && this.FixedInputBlockSize && inputCount % this.InputBlockSize != 0) throw new ArgumentOutOfRangeException("inputCount");
        }
    }

    // Traditional PKWARE encryption (APPNOTE 6.1): three keys updated per plain byte and a
    // 12-byte encryption header whose last byte checks the password.
    internal abstract class PkzipCryptoTransformBase : BlockTransformBase
    {
        private const int HeaderSize = 12;
        private static readonly uint[] CrcTable = CreateCrcTable();
        private uint[] keys = new uint[3];

        protected PkzipCryptoTransformBase()
        {
            this.Header.Length = HeaderSize;
            this.Header.CountHeaderInCompressedSize = true;
        }

        public override bool CanReuseTransform { get { return false; } }
        public override bool CanTransformMultipleBlocks { get { return true; } }
        public override int InputBlockSize { get { return 1; } }
        public override int OutputBlockSize { get { return 1; } }

        protected byte EncodingByte
        {
            get
            {
                ushort temp = (ushort)((this.keys[2] & 0xFFFF) | 2);
                return (byte)((temp * (temp ^ 1)) >> 8);
            }
        }

        internal void InitKeys(string password)
        {
            this.keys[0] = 0x12345678;
            this.keys[1] = 0x23456789;
            this.keys[2] = 0x34567890;
            foreach (byte b in System.Text.Encoding.GetEncoding(437).GetBytes(password ?? string.Empty))
            {
                this.UpdateKeys(b);
            }
        }

        protected void UpdateKeys(byte value)
        {
            this.keys[0] = Crc32(this.keys[0], value);
            this.keys[1] = (this.keys[1] + (this.keys[0] & 0xFF)) * 134775813 + 1;
            this.keys[2] = Crc32(this.keys[2], (byte)(this.keys[1] >> 24));
        }

        public override void CreateHeader(CompressionSettings compressionSettings = null)
        {
            byte[] header = new byte[HeaderSize];
            using (var random = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                random.GetBytes(header);
            }

            if (this.Header.InitData != null && this.Header.InitData.Length > 0)
            {
                header[HeaderSize - 1] = this.Header.InitData[0];
            }

            for (int i = 0; i < HeaderSize; i++)
            {
                byte plain = header[i];
                header[i] = (byte)(plain ^ this.EncodingByte);
                this.UpdateKeys(plain);
            }

            this.Header.Buffer = header;
        }

        public override void InitHeaderReading(CompressionSettings compressionSettings = null)
        {
            this.Header.BytesToRead = HeaderSize;
        }

        public override void ProcessHeader()
        {
            byte last = 0;
            for (int i = 0; i < HeaderSize; i++)
            {
                last = (byte)(this.Header.Buffer[i] ^ this.EncodingByte);
                this.UpdateKeys(last);
            }

            this.Header.BytesToRead = 0;
            if (this.Header.InitData != null && this.Header.InitData.Length > 0 && this.Header.InitData[0] != last)
            {
                throw new InvalidOperationException("Password verification failed.");
            }
        }

        protected override void Dispose(bool disposing)
        {
        }

        private static uint Crc32(uint crc, byte value)
        {
            return CrcTable[(crc ^ value) & 0xFF] ^ (crc >> 8);
        }

        private static uint[] CreateCrcTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }

                table[n] = c;
            }

            return table;
        }
    }
}
