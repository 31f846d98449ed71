/*
 * Minimal XML writing contract: start elements, with or without prefix and namespace, and write
 * attributes, optionally namespaced.
 */
namespace Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Export
{
    internal interface IXmlWriter
    {
        void WriteElementStart(string name);

        void WriteAttribute(string name, string value);

        void WriteAttribute(string ns, string name, string value);

        void WriteElementStart(string prefix, string name, string ns);
    }
}
