// Stands in for the tree map data item of Telerik UI for WinForms.
namespace Telerik.WinControls.UI.TreeMap
{
    public partial class TreeMapDataItem { }
}
