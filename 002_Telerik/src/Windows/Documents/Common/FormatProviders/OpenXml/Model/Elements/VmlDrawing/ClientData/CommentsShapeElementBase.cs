/*
 * Base for the VML comment-shape elements that fixes their Namespace to the Excel namespace, so
 * ClientDataElement and every child it creates with this.Namespace share it.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.VmlDrawing.ClientData
{
    internal abstract class CommentsShapeElementBase : OpenXmlElementBase
    {
        public CommentsShapeElementBase(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return OpenXmlNamespaces.ExcelNamespace;
            }
        }
    }
}
