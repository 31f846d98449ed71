// Stands in for the multiple-rows select cell of Telerik UI for WinForms (it derives from the fragments'
// GridSelectCellElement, so it is compiled with the fragments library): a three-state check box whose state
// follows the rows it stands for.
namespace Telerik.WinControls.UI
{
    public abstract partial class GridMultipleRowsSelectCellElement : GridSelectCellElement
    {
        protected GridMultipleRowsSelectCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }

        protected override GridSelectCheckBoxElement CreateCheckBoxElement() { return new GridMultipleRowsSelectCheckBoxElement(); }

        /// <summary>Sets the check box from the selection of the rows it stands for.</summary>
        protected abstract void UpdateCheckState();

        /// <summary>Selects the rows with the selection-changed event held back, then raises it once.</summary>
        protected override void SelectRows(System.Collections.Generic.List<GridViewRowInfo> rowsToSelect)
        {
            if (this.MasterTemplate != null) { this.MasterTemplate.EventDispatcher.SuspendEvent(EventDispatcher.SelectionChanged); }
            foreach (GridViewRowInfo row in rowsToSelect)
            {
                if (row != null) { row.IsSelected = true; }
            }
            if (this.MasterTemplate != null)
            {
                this.MasterTemplate.EventDispatcher.ResumeEvent(EventDispatcher.SelectionChanged);
                this.MasterTemplate.EventDispatcher.RaiseEvent<System.EventArgs>(EventDispatcher.SelectionChanged, this, System.EventArgs.Empty);
            }
        }
    }
}
