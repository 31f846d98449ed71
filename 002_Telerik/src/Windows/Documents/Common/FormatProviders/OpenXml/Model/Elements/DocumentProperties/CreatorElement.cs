/*
 * Maps the Dublin Core creator element to DocumentInfo.Author: on import its text becomes Author,
 * on export Author becomes its text, and the CopyPropertiesTo and CopyPropertiesFrom pair do the
 * same copy directly.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.Model;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.DocumentProperties
{
    internal class CreatorElement : OpenXmlElementBase
    {
        public CreatorElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        { 
        }

        public override string ElementName
        {
            get
            {
                return "creator";
            }
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return OpenXmlNamespaces.DublinCoreNamespace;
            }
        }

        protected override bool ShouldExport(IOpenXmlExportContext context)
        {
            // Exports only when the context carries a DocumentInfo, the object OnBeforeWrite reads
            // Author from without a further check.
            return context.DocumentInfo != null;
        }

        protected override void OnAfterRead(IOpenXmlImportContext context)
        {
            // When the import context has no DocumentInfo, the text that was read is dropped.
            if (context.DocumentInfo != null)
            {
                context.DocumentInfo.Author = this.InnerText;
            }
        }

        protected override void OnBeforeWrite(IOpenXmlExportContext context)
        {
            // Overwrites InnerText with Author; after CorePropertiesElement's CopyPropertiesFrom
            // this sets the same value again.
            this.InnerText = context.DocumentInfo.Author;
        }

        internal void CopyPropertiesTo(DocumentInfo documentInfo)
        {
            documentInfo.Author = this.InnerText;
        }

        internal void CopyPropertiesFrom(DocumentInfo data)
        {
            this.InnerText = data.Author;
        }
    }
}
