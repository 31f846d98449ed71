/*
 * Common base for these drawing elements: it fixes the namespace to DrawingML, so subclasses
 * supply only an element name unless they override Namespace, as the SVG blip and flow shape bases
 * do.
 */
using Telerik.Windows.Documents.Common.FormatProviders.OpenXml;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal abstract class DrawingElementBase : OpenXmlElementBase
    {
        public DrawingElementBase(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return OpenXmlNamespaces.DrawingMLNamespace;
            }
        }
    }
}
