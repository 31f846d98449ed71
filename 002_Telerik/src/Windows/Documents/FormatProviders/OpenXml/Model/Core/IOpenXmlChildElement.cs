/*
 * Slot for an optional child element, identified by ElementName and UniquePoolId. SetElement fills
 * it, GetElement reads it, ClearElement empties it, and HasElement reports whether it is filled.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core
{
    internal interface IOpenXmlChildElement
    {
        string ElementName
        {
            get;
        }

        string UniquePoolId
        {
            get;
        }

        bool HasElement
        {
            get;
        }

        void SetElement(OpenXmlElementBase element);

        OpenXmlElementBase GetElement();

        void ClearElement();
    }
}
