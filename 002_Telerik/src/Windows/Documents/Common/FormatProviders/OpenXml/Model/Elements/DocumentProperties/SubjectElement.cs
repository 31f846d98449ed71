/*
 * Maps the Dublin Core subject element to DocumentInfo.Subject, copying the element's inner text
 * into the document info on import and the Subject string into the inner text on export.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.Model;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.DocumentProperties
{
    internal class SubjectElement : OpenXmlElementBase
    {
        public SubjectElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        { 
        }

        public override string ElementName
        {
            get
            {
                return "subject";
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
            // Subject from.
            return context.DocumentInfo != null;
        }

        protected override void OnAfterRead(IOpenXmlImportContext context)
        {
            // Assumes the import context carries a DocumentInfo; whatever InnerText holds, null or
            // empty included, replaces Subject.
            context.DocumentInfo.Subject = this.InnerText;
        }

        protected override void OnBeforeWrite(IOpenXmlExportContext context)
        {
            this.InnerText = context.DocumentInfo.Subject;
        }

        internal void CopyPropertiesTo(DocumentInfo documentInfo)
        {
            documentInfo.Subject = this.InnerText;
        }

        /// <summary>
        /// CorePropertiesElement calls this right after it creates the element, and only for a
        /// non-empty Subject.
        /// </summary>
        internal void CopyPropertiesFrom(DocumentInfo data)
        {
            this.InnerText = data.Subject;
        }
    }
}
