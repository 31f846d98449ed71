/*
 * Forward-reading XML cursor for OpenXml import, with node type checks, attribute navigation and
 * element skipping. Its getters return bool and pass their results back through out parameters,
 * and the attribute getter gives the local name, namespace URI, value and full name together.
 */
using System.Xml;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml
{
    internal interface IOpenXmlReader
    {
        bool IsEmptyElement();

        bool HasAttributes();

        bool MoveToFirstAttribute();

        bool MoveToNextAttribute();

        XmlNodeType GetNodeType();

        bool IsElementOfType(XmlNodeType type);

        bool Read();

        void SkipElement();

        bool GetElementValue(out string value);

        bool GetElementName(out string elementName);

        bool GetAttributeNameAndValue(out string attributeName, out string namespaceURI, out string value, out string name);
    }
}
