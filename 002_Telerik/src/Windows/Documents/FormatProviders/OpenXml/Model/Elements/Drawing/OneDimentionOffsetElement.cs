/*
 * A bare element whose local name and namespace are both given at construction, so one class can
 * stand for several differently named elements. The constructor throws on a null or empty name and
 * on a null namespace, and no attributes or children are registered.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal class OneDimentionOffsetElement : OpenXmlElementBase
    {
        private readonly string elementName;
        private readonly OpenXmlNamespace ns;

        public OneDimentionOffsetElement(OpenXmlPartsManager partsManager, string elementName, OpenXmlNamespace ns)
            : base(partsManager)
        {
            Guard.ThrowExceptionIfNullOrEmpty(elementName, "elementName");
            Guard.ThrowExceptionIfNull(ns, "ns");

            this.elementName = elementName;
            this.ns = ns;
        }

        public override string ElementName
        {
            get
            {
                return this.elementName;
            }
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return this.ns;
            }
        }
    }
}
