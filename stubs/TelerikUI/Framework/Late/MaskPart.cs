// Stands in for the date mask part of Telerik UI for WinForms (uses PartTypes from the fragments' UI/SELVETIA.cs,
// so it is compiled with the fragments library).
namespace Telerik.WinControls.UI
{
    /// <summary>One run of a date mask: where it starts in the text, how long it is, and what it holds.</summary>
    public partial class MaskPart
    {
        public int offset;
        public int len;
        public bool readOnly;
        public PartTypes type;
    }
}
