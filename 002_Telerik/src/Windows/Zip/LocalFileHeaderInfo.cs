/*
 * Wraps a local file header's details, adding nothing to the shared base.
 */
namespace Telerik.Windows.Zip
{
    internal class LocalFileHeaderInfo : FileHeaderInfoBase
    {
        public LocalFileHeaderInfo(LocalFileHeader header)
            : base(header)
        {
        }
    }
}
