/*
 * Fixed package paths, each rooted at "/", for the content types part, the root relationships part
 * and the core properties part.
 */
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model
{
    static class OpenXmlPartNames
    {
        public const string ContentTypesPartName = "/[Content_Types].xml";

        public const string ApplicationRelationshipsPartName = "/_rels/.rels";

        public const string CorePropertiesPartName = "/docProps/core.xml";
    }
}
