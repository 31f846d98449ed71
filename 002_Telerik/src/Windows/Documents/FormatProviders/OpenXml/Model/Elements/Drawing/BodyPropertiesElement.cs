/*
 * Represents the DrawingML bodyPr element, which holds no attributes or children here;
 * AlwaysExport is fixed at true, so it reports itself as exportable even though it carries no
 * data.
 */
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal class BodyPropertiesElement : DrawingElementBase
    {
        public BodyPropertiesElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
        }

        public override string ElementName
        {
            get
            {
                return "bodyPr";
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
