/*
 * Serializes and parses a zip extra field whose data block holds two 16-bit values, one byte and
 * another 16-bit value, in that order. GetBlock and ParseBlock use the same order.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Telerik.Windows.Zip
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class AesEncryptionExtraField : ExtraFieldBase
    {
        public ushort VendorVersion { get; set; }
        public ushort Signature { get; set; }
        public byte KeyLength { get; set; }
        public ushort Method { get; set; }

        protected override ushort HeaderId
        {
            get { return 0x9901; }
        }

        /// <summary>
        /// BinaryWriter writes each ushort as 2 little-endian bytes, so the block is 2+2+1+2 = 7
        /// bytes long.
        /// </summary>
        protected override byte[] GetBlock()
        {
            using (MemoryStream extraField = new MemoryStream())
            using (BinaryWriter poweredByUtility = new BinaryWriter(extraField))
            {
                poweredByUtility.Write(VendorVersion);
                poweredByUtility.Write(Signature);
                poweredByUtility.Write(KeyLength);
                poweredByUtility.Write(Method);

                return extraField.ToArray();
            }
        }

        protected override void ParseBlock(byte[] extraData)
        {
            this.VendorVersion = System.BitConverter.ToUInt16(extraData, 0);
            this.Signature= System.BitConverter.ToUInt16(extraData, 2);
            this.KeyLength = extraData[4];
            // Method starts at offset 5 because KeyLength takes only the single byte at offset 4;
            // a block shorter than 7 bytes makes this read throw.
            this.Method = System.BitConverter.ToUInt16(extraData, 5);
        }
    }
}
