/*
 * Holds shared XmlNamespace instances for XMP elements and attributes. Each is built from a
 * declaration name, a prefix and a URI. Most use "xmlns" as the declaration name. The Prefix
 * namespace reads its prefix and URI from ZugferdConstants.
 */
using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Namespaces;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.ZUGFeRD;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model
{
    internal static class XmpNamespaces
    {
        private const string DefaultNamespaceName = "xmlns";

        public static readonly XmlNamespace AdobeMeta =
            new XmlNamespace(DefaultNamespaceName, "x", "adobe:ns:meta/");

        /// <summary>
        /// Data elements use this namespace through XmpDataElementBase.
        /// </summary>
        public static readonly XmlNamespace Rdf =
            new XmlNamespace(DefaultNamespaceName, "rdf", "http://www.w3.org/1999/02/22-rdf-syntax-ns#");

        public static readonly XmlNamespace Xmp =
            new XmlNamespace(DefaultNamespaceName, "xmp", "http://ns.adobe.com/xap/1.0/");

        public static readonly XmlNamespace PdfAId =
            new XmlNamespace(DefaultNamespaceName, "pdfaid", "http://www.aiim.org/pdfa/ns/id/");

        public static readonly XmlNamespace Dc =
            new XmlNamespace(DefaultNamespaceName, "dc", "http://purl.org/dc/elements/1.1/");

        /// <summary>
        /// The xml prefix is predefined in XML, so this namespace has an empty declaration name and
        /// an empty URI. ListItemElement uses it for the lang attribute.
        /// </summary>
        public static readonly XmlNamespace Xml =
            new XmlNamespace("", "xml", "");

        /// <summary>
        /// The prefix and URI are read from ZugferdConstants once, when this class's static fields
        /// are initialized.
        /// </summary>
        public static readonly XmlNamespace Prefix = new XmlNamespace(
            DefaultNamespaceName,
            ZugferdConstants.PrefixValue,
            ZugferdConstants.NamespaceUriValue);

        public static readonly XmlNamespace PdfAExtension =
            new XmlNamespace(DefaultNamespaceName, "pdfaExtension", "http://www.aiim.org/pdfa/ns/extension/");

        public static readonly XmlNamespace PdfASchema =
            new XmlNamespace(DefaultNamespaceName, "pdfaSchema", "http://www.aiim.org/pdfa/ns/schema#");

        public static readonly XmlNamespace PdfAProperty =
            new XmlNamespace(DefaultNamespaceName, "pdfaProperty", "http://www.aiim.org/pdfa/ns/property#");
    }
}
