/*
 * Builds the opening xpacket instruction, whose begin attribute holds a byte order mark and whose
 * id is a fixed value.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure
{
    internal class HeaderElement : XPacketElement
    {
        public HeaderElement()
        {
            this.RegisterAttribute("begin", "\uFEFF", true);
            this.RegisterAttribute("id", "W5M0MpCehiHzreSzNTczkc9d", true);
        }
    }
}
