/*
 * Adds a flag for whether the local header offset holds 0xFFFFFFFF, the ZIP64 marker meaning the
 * real offset is stored elsewhere.
 */
namespace Telerik.Windows.Zip
{
    internal class CentralDirectoryHeaderInfo : FileHeaderInfoBase
    {
        public CentralDirectoryHeaderInfo(CentralDirectoryHeader header)
            : base(header)
        {
            this.LocalHeaderOffsetOverflow = header.LocalHeaderOffset == 0xFFFFFFFF;
        }

        public bool LocalHeaderOffsetOverflow
        {
            get;
            private set;
        }
    }
}
