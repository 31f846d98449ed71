/*
 * Holds the names, values and descriptions used for a Factur-X PDF/A extension schema and its four
 * properties: conformance level, document file name, document type and version. The fields are
 * static but neither const nor readonly, so any code in the assembly can reassign them.
 * XmpNamespaces.Prefix copies PrefixValue and NamespaceUriValue once, when XmpNamespaces is
 * initialized.
 */
using System;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.ZUGFeRD
{
    internal static class ZugferdConstants
    {
        #region Conformance level

        internal static string ConformanceLevelName = "ConformanceLevel";

        internal static string BasicConformanceLevel = "BASIC";

        #endregion

        #region DocumentFileName 

        internal static string DocumentFileNameName = "DocumentFileName";

        /// <summary>
        /// The file name of the embedded XML invoice.
        /// </summary>
        internal static string FactureXDocumentName = "factur-x.xml";

        #endregion

        #region DocumentType

        internal static string DocumentTypeName = "DocumentType";

        /// <summary>
        /// It holds the same text as DocumentTypeInvoice below, but the two are separate fields.
        /// </summary>
        internal static string DocumentTypeValue = "INVOICE";

        #endregion

        #region Version

        internal static string VersionName = "Version";

        internal static string VersionValue = "1.0";

        #endregion

        #region Schema

        internal static string SchemaName = "schema";

        internal static string SchemaValue = "Factur-X PDFA Extension Schema";

        internal static string NamespaceUriName = "namespaceURI";

        /// <summary>
        /// XmpNamespaces.Prefix uses this URI together with PrefixValue.
        /// </summary>
        internal static string NamespaceUriValue = "urn:factur-x:pdfa:CrossIndustryDocument:invoice:1p0#";

        internal static string PrefixName = "prefix";

        internal static string PrefixValue = "fx";

        internal static string PropertyName = "property";

        internal static string SchemasName = "schemas";

        internal static string Name = "name";

        internal static string ValueType = "valueType";

        internal static string Category = "category";

        internal static string Description = "description";

        internal static string External = "external";

        /// <summary>
        /// The value type shared by the schema properties.
        /// </summary>
        internal static string Text = "Text";

        internal static string DocumentFileNameDescription = "name of the embedded XML invoice file";

        internal static string DocumentTypeInvoice = "INVOICE";

        internal static string VersionDescription = "The actual version of the Factur-X XML schema";

        internal static string ConformanceLevelDescription = "The conformance level of the embedded Factur-X data";

        #endregion
    }
}
