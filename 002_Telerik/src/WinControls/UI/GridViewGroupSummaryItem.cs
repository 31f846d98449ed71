/*
 * Defines a group summary item that only chains to GridViewSummaryItem's base constructor.
 */
namespace Telerik.WinControls.UI
{
    public class GridViewGroupSummaryItem : GridViewSummaryItem
    {
        public GridViewGroupSummaryItem()
            : base()
        {
        }
    }
}
