/*
 * Maps the Dublin Core title element to DocumentInfo.Title in both directions, reading the
 * element's inner text into Title on import and writing Title into it on export.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.Model;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.DocumentProperties
{
    internal class TitleElement : OpenXmlElementBase
    {
        public TitleElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
        }

        public override string ElementName
        {
            get
            {
                return "title";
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
            // Exports only when the export context has a DocumentInfo, the object OnBeforeWrite
            // reads Title from.
            return context.DocumentInfo != null;
        }

        protected override void OnAfterRead(IOpenXmlImportContext context)
        {
            // Expects a DocumentInfo on the import context; the inner text replaces Title as it
            // is, with no trimming.
            context.DocumentInfo.Title = this.InnerText;
        }

        protected override void OnBeforeWrite(IOpenXmlExportContext context)
        {
            this.InnerText = context.DocumentInfo.Title;
        }

        internal void CopyPropertiesTo(DocumentInfo documentInfo)
        {
            documentInfo.Title = this.InnerText;
        }

        /// <summary>
        /// CorePropertiesElement calls this only after creating the element for a non-empty Title.
        /// </summary>
        internal void CopyPropertiesFrom(DocumentInfo data)
        {
            this.InnerText = data.Title;
        }
    }
}
