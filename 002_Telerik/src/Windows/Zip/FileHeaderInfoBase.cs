/*
 * Records a header's extra-field bytes at construction, along with whether its compressed and
 * uncompressed sizes hold 0xFFFFFFFF, the ZIP64 marker for sizes kept in an extra field instead.
 */
namespace Telerik.Windows.Zip
{
    internal abstract class FileHeaderInfoBase
    {
        public FileHeaderInfoBase(FileHeaderBase localFileHeader)
        {
            this.ExtraFieldsData = localFileHeader.ExtraFieldsData;
            this.UncompressedSizeOverflow = localFileHeader.UncompressedSize == 0xFFFFFFFF;
            this.CompressedSizeOverflow = localFileHeader.CompressedSize == 0xFFFFFFFF;
        }

        public byte[] ExtraFieldsData
        {
            get;
            private set;
        }

        public bool UncompressedSizeOverflow
        {
            get;
            private set;
        }

        public bool CompressedSizeOverflow
        {
            get;
            private set;
        }
    }
}
