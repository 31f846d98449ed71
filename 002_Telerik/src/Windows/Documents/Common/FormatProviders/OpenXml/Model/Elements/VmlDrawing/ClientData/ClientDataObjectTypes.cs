/*
 * Holds VML client data object type names as string constants, one per control or shape kind.
 */
namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.VmlDrawing.ClientData
{
    /// <summary>
    /// Represents a structure that contains all the Client Data Object Types in VML.
    /// </summary>
    internal static class ClientDataObjectTypes
    {
        /// <summary>
        /// Every value spells its field name exactly, including case, so Checkbox is "Checkbox" and
        /// GBox is "GBox". Under an ordinal string comparison, "checkbox" would not match. Because
        /// these are const, the literal text is compiled into each place that uses it.
        /// </summary>
        public const string Button = "Button";
        public const string Checkbox = "Checkbox";
        public const string Dialog = "Dialog";
        public const string Drop = "Drop";
        public const string Edit = "Edit";
        public const string GBox = "GBox";
        public const string Group = "Group";
        public const string Label = "Label";
        public const string LineA = "LineA";
        public const string List = "List";
        public const string Movie = "Movie";
        public const string Note = "Note";
        public const string Pict = "Pict";
        public const string Radio = "Radio";
        public const string Rect = "Rect";
        public const string RectA = "RectA";
        public const string Scroll = "Scroll";
        public const string Shape = "Shape";
        public const string Spin = "Spin";
    }
}
