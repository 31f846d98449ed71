/*
 * Builds the closing xpacket instruction with end='w'. MetadataStream writes it after the padding.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure
{
    internal class TrailerElement : XPacketElement
    {
        public TrailerElement()
        {
            this.RegisterAttribute("end", "w", true);
        }
    }
}
