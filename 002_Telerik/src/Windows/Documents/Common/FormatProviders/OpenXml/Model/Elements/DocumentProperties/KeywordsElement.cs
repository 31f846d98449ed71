/*
 * Maps the keywords element, which lives in the core properties namespace rather than Dublin Core,
 * to DocumentInfo.Keywords; reads copy the element text into it and writes copy it back.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.Model;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.DocumentProperties
{
    internal class KeywordsElement : OpenXmlElementBase
    {
        public KeywordsElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        { 
        }

        public override string ElementName
        {
            get
            {
                return "keywords";
            }
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                // Same namespace as CorePropertiesElement itself, so this child sits in the root's
                // namespace, and CorePropertiesElement creates it with that namespace too.
                return OpenXmlNamespaces.CorePropertiesNamespace;
            }
        }

        protected override bool ShouldExport(IOpenXmlExportContext context)
        {
            return context.DocumentInfo != null;
        }

        protected override void OnAfterRead(IOpenXmlImportContext context)
        {
            // Expects the import context to carry a DocumentInfo; the keywords text is stored
            // whole as one string.
            context.DocumentInfo.Keywords = this.InnerText;
        }

        protected override void OnBeforeWrite(IOpenXmlExportContext context)
        {
            this.InnerText = context.DocumentInfo.Keywords;
        }

        internal void CopyPropertiesTo(DocumentInfo documentInfo)
        {
            documentInfo.Keywords = this.InnerText;
        }

        internal void CopyPropertiesFrom(DocumentInfo data)
        {
            this.InnerText = data.Keywords;
        }
    }
}
