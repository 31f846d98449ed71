/*
 * Holds the action type names that PDF action dictionaries carry.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    internal static class ActionNames
    {
        public const string GoTo = "GoTo";
        public const string GoToR = "GoToR";
        public const string Invalid = "Invalid";
        public const string JavaScript = "JavaScript";
        public const string Launch = "Launch";
        public const string Named = "Named";
        public const string ResetForm = "ResetForm";
        /// <summary>
        /// PDF names are case-sensitive, so the value stays "URI" even though the member is called
        /// Uri.
        /// </summary>
        public const string Uri = "URI";
    }
}
