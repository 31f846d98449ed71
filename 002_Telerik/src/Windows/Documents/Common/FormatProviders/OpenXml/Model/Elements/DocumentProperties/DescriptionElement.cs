/*
 * Maps the Dublin Core description element to DocumentInfo.Description in both directions:
 * OnAfterRead and CopyPropertiesTo write the element text into it, while OnBeforeWrite and
 * CopyPropertiesFrom set the text from it.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.Model;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.DocumentProperties
{
    internal class DescriptionElement : OpenXmlElementBase
    {
        public DescriptionElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        { 
        }

        public override string ElementName
        {
            get
            {
                return "description";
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
            // Exports only when the context has a DocumentInfo, the object OnBeforeWrite reads
            // Description from.
            return context.DocumentInfo != null;
        }

        protected override void OnAfterRead(IOpenXmlImportContext context)
        {
            // Relies on the import context supplying a DocumentInfo; whatever InnerText holds,
            // empty or null included, replaces Description.
            context.DocumentInfo.Description = this.InnerText;
        }

        protected override void OnBeforeWrite(IOpenXmlExportContext context)
        {
            this.InnerText = context.DocumentInfo.Description;
        }

        internal void CopyPropertiesTo(DocumentInfo documentInfo)
        {
            documentInfo.Description = this.InnerText;
        }

        internal void CopyPropertiesFrom(DocumentInfo data)
        {
            this.InnerText = data.Description;
        }
    }
}
