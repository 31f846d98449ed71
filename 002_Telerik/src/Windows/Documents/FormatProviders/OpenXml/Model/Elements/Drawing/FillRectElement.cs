/*
 * Represents the DrawingML fillRect element, which holds no attributes or children here.
 * AlwaysExport returns true, so it is reported as always exportable even though it carries no
 * data.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal class FillRectElement : DrawingElementBase
    {
        public FillRectElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
        }

        public override string ElementName
        {
            get
            {
                return "fillRect";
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
