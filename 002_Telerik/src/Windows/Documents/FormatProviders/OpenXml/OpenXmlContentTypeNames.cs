/*
 * MIME content-type strings for Open XML package parts: relationships, core properties, theme,
 * chart and VML drawing. They are static readonly fields, not constants, so callers read their
 * values at run time.
 */
namespace Telerik.Windows.Documents.FormatProviders.OpenXml
{
    internal static class OpenXmlContentTypeNames
    {
        public static readonly string RelationshipContentType = "application/vnd.openxmlformats-package.relationships+xml";

        public static readonly string CorePropertiesContentType = "application/vnd.openxmlformats-package.core-properties+xml";

        public static readonly string ThemeContentType = "application/vnd.openxmlformats-officedocument.theme+xml";

        public static readonly string ChartContentType = "application/vnd.openxmlformats-officedocument.drawingml.chart+xml";

        public static readonly string VmlDrawingType = "application/vnd.openxmlformats-officedocument.vmlDrawing";
    }
}
