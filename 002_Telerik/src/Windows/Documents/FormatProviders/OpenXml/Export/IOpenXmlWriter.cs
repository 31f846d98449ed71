/*
 * Writes OpenXml markup as a stream of element starts, attributes, namespaces, text values and
 * element ends. WriteElementEnd takes no element, so each end pairs with a start only by the order
 * of the calls.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Export
{
    internal interface IOpenXmlWriter
    {        
        void WriteElementStart(OpenXmlElementBase element);

        void WriteAttribute(OpenXmlAttributeBase attribute);

        void WriteValue(string value);

        void WriteElementEnd();

        void WriteNamespace(OpenXmlNamespace ns);
    }
}
