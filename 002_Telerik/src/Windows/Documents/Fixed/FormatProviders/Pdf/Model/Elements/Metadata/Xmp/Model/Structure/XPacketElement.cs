/*
 * Writes its attributes as one xpacket processing-instruction line, not as an XML element. The
 * header and the trailer reuse this line format.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure
{
    internal class XPacketElement : XmpElementBase
    {
        public override string Name
        {
            get { return "xpacket"; }
        }

        public override void Write(IXmpWriter writer)
        {
            writer.WriteRaw(string.Format("<?xpacket "));

            foreach (var pair in this.Attributes)
            {
                // Every registered attribute is written without a ShouldExport check, each as
                // name='value' followed by a space. For the trailer this gives <?xpacket end='w'
                // ?>.
                writer.WriteRaw(string.Format("{0}='{1}' ", pair.Name, pair.GetValue()));
            }

            writer.WriteRaw(string.Format("?>"));
            writer.WriteRawLine();
        }
    }
}
