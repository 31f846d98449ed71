/*
 * Represents the DrawingML t element; it has no attributes, and its content is the InnerText that
 * RichTextRunElement sets and reads.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal class TextElement : DrawingElementBase
    {
        public TextElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
        }

        public override string ElementName
        {
            get
            {
                return "t";
            }
        }
    }
}
