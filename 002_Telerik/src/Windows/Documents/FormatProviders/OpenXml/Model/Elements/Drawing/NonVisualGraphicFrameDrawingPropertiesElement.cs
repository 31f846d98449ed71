/*
 * Represents the cNvGraphicFramePr element, whose namespace is chosen by the caller instead of the
 * DrawingML default, so one class can write it under whichever namespace the enclosing markup
 * uses. It holds no attributes or children, and AlwaysExport is fixed at true.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal class NonVisualGraphicFrameDrawingPropertiesElement : DrawingElementBase
    {
        private readonly OpenXmlNamespace ns;

        public NonVisualGraphicFrameDrawingPropertiesElement(OpenXmlPartsManager partsManager, OpenXmlNamespace ns)
            : base(partsManager)
        {
            this.ns = ns;
        }

        public override string ElementName
        {
            get
            {
                return "cNvGraphicFramePr";
            }
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return this.ns;
            }
        }

        public override bool AlwaysExport
        {
            get
            {
                return true;
            }
        }
    }
}
