/*
 * Serializes and parses a zip extra field whose data block is four 16-bit values: Format,
 * AlgorithmId, KeyLength and Flags, in that order. GetBlock and ParseBlock share this order, so
 * parsing a written block restores every value.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Telerik.Windows.Zip
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class StrongEncryptionExtraField : ExtraFieldBase
    {
        public ushort Format { get; set; }
        public ushort AlgorithmId { get; set; }
        public ushort KeyLength { get; set; }
        public ushort Flags { get; set; }

        protected override ushort HeaderId
        {
            get { return 0x17; }
        }

        /// <summary>
        /// Each ushort is written as 2 little-endian bytes, so the block is 8 bytes long.
        /// </summary>
        protected override byte[] GetBlock()
        {
            using (MemoryStream extraField = new MemoryStream())
            using (BinaryWriter poweredByUtility = new BinaryWriter(extraField))
            {
                poweredByUtility.Write(this.Format);
                poweredByUtility.Write(this.AlgorithmId);
                poweredByUtility.Write(this.KeyLength);
                poweredByUtility.Write(this.Flags);

                return extraField.ToArray();
            }
        }

        /// <summary>
        /// Reads at offsets 0, 2, 4 and 6 to match what GetBlock writes; a block shorter than 8
        /// bytes makes a read throw.
        /// </summary>
        protected override void ParseBlock(byte[] extraData)
        {
            this.Format = System.BitConverter.ToUInt16(extraData, 0);
            this.AlgorithmId = System.BitConverter.ToUInt16(extraData, 2);
            this.KeyLength = System.BitConverter.ToUInt16(extraData, 4);
            this.Flags = System.BitConverter.ToUInt16(extraData, 6);
        }
    }
}
