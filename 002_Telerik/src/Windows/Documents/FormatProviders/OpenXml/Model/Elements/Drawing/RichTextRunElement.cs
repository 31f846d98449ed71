/*
 * Represents a DrawingML run r holding a single t child that carries its text. CopyPropertiesFrom
 * creates the t child and stores the string in it; GetPlainText reads it back.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal class RichTextRunElement : DrawingElementBase
    {
        private readonly OpenXmlChildElement<TextElement> text;

        public RichTextRunElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
            this.text = this.RegisterChildElement<TextElement>("t", "a:t");
        }

        public override string ElementName
        {
            get
            {
                return "r";
            }
        }

        public TextElement TextElement
        {
            get { return this.text.Element; }
            set { this.text.Element = value; }
        }

        public void CopyPropertiesFrom(string text)
        {
            this.CreateElement(this.text, this.Namespace);
            this.TextElement.InnerText = text;
        }

        public string GetPlainText()
        {
            // An absent t child yields an empty string rather than null; when present, its text is
            // taken and then the child is released.
            var result = string.Empty;

            if (this.TextElement != null)
            {
                result = this.TextElement.InnerText;
                this.ReleaseElement(this.text);
            }

            return result;
        }
    }
}
