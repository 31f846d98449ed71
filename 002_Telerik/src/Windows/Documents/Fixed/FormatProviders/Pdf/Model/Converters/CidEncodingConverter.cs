/*
 * Gives EncodingBaseConverter its CID-specific parts: embedded CMaps are wrapped in an
 * EncodingObject, and predefined CMap data comes from the provider's CID lookup.
 */
using Telerik.Windows.Documents.Extensibility;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.CMaps;
using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters
{
    internal class CidEncodingConverter : EncodingBaseConverter
    {
        protected override CMapObject CreateCMapObject(EmbeddedCMapEncoding cMapEncoding)
        {
            return new EncodingObject(cMapEncoding);
        }

        protected override byte[] GetCMapData(PredefinedCMapsProviderBase predefinedCMapsProvider, string cMapName)
        {
            return predefinedCMapsProvider.GetCidCMapData(cMapName);
        }
    }
}
