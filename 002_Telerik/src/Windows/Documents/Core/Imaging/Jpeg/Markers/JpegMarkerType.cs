/*
 * JPEG marker kinds, plus NotSupported as a catch-all member.
 */
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Markers
{
    internal enum JpegMarkerType
    {
        APP0,
        APP14,
        COM,
        DHT,
        DQT,
        DRI,
        EOI,
        RST,
        SOF,
        SOI,
        SOS,
        NotSupported
    }
}
