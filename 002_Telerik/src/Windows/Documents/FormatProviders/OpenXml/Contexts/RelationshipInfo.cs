/*
 * Holds the target, type, id and target mode of one Open XML package relationship; TargetModes
 * supplies the two mode strings, Internal and External.
 */
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Contexts
{
    internal class RelationshipInfo
    {
        public string Target { get; set; }

        public string Type { get; set; }

        public string Id { get; set; }

        public string TargetMode { get; set; }
    }

    internal class TargetModes
    {
        internal const string Internal = "Internal";
        internal const string External = "External";
    }
}
