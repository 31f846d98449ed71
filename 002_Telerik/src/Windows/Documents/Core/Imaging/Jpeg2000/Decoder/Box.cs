/*
 * Plain data holder for a box's length, type string and raw content bytes.
 */
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg2000.Decoder
{
    internal class Box
    {
        public ulong Length { get; set; }

        public string Type { get; set; }

        public byte[] Content { get; set; }
    }
}
