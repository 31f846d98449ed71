/*
 * Drives the select-all check box on a group row so it selects, deselects and reflects the rows
 * inside that group. The base select cell calls GetRowsToSelect when the box starts to change and
 * SelectRows or DeselectRows once it has changed. Each of those calls only acts while a user
 * toggle is in progress. UpdateCheckState works the other way: it reads the selection of the
 * group's visible child rows back into a tri-state box. Both directions also take in the direct
 * child rows of hierarchy rows inside the group, so expanded details count as part of the group.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.GridView.Selection;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// Represents the multiple rows select cell for the structure group rows when the master grid is in structure groups mode.
	/// </summary>
	public class GridGroupRowSelectCellElement : GridMultipleRowsSelectCellElement
	{
        public GridGroupRowSelectCellElement(GridViewColumn column, GridRowElement row)
			: base(column, row)
		{
		}

		#region Move

        /// <summary>
        /// The check state is refreshed only when the box is shown, so a collapsed box is left in
        /// whatever state it last had.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();

            if (this.CheckBoxElement.Visibility == ElementVisibility.Visible)
            {
                this.UpdateCheckState();
            }
        }

		/// <summary>
		/// Collects the group's selectable visible children plus every direct child of those that
		/// are hierarchy rows with children. The nested rows are added without a CanBeSelected or
		/// visibility check. Returning false when nothing qualifies makes the base handler skip the
		/// SelectionChanging event.
		/// </summary>
		protected override bool GetRowsToSelect(out List<GridViewRowInfo> rowsToSelect, bool clear)
		{
			rowsToSelect = new List<GridViewRowInfo>();

			GridViewGroupRowInfo currentGroupRow = this.RowInfo as GridViewGroupRowInfo;
            if (currentGroupRow == null)
            {
                return false;
            }

            if (!clear)
            {
                foreach (GridViewRowInfo rowInfo in currentGroupRow.ChildRows)
                {
                    if (rowInfo.CanBeSelected && rowInfo.IsVisible)
                    {
                        rowsToSelect.Add(rowInfo);

                        //add child rows of the child-hierarchy rows
                        if (rowInfo is GridViewHierarchyRowInfo && rowInfo.HasChildRows())
                        {
                            rowsToSelect.AddRange(rowInfo.ChildRows); 
                        }
                    }
                }
            }
            else
            {
                // A single null entry stands for "clear", matching the list the other select cells
                // build when the box is being unchecked.
                rowsToSelect.Add(null);
            }

			return rowsToSelect.Count > 0;
		}

		protected override void DeselectRows()
		{
			GridViewGroupRowInfo currentGroupRow = this.RowInfo as GridViewGroupRowInfo;
            if (currentGroupRow == null)
            {
                return;
            }

			// SelectionChanged is suspended while each row is cleared and then raised once, so
			// listeners get one notification for the whole group rather than one per row.
			this.MasterTemplate?.EventDispatcher.SuspendEvent(EventDispatcher.SelectionChanged);

			foreach (GridViewRowInfo rowInfo in currentGroupRow.ChildRows)
			{
				rowInfo.IsSelected = false;

				if (rowInfo is GridViewHierarchyRowInfo)
				{
					foreach (GridViewRowInfo childRow in rowInfo.ChildRows)
					{
						childRow.IsSelected = false;
					}
				}
			}

			this.MasterTemplate?.EventDispatcher.ResumeEvent(EventDispatcher.SelectionChanged);
		    this.MasterTemplate?.EventDispatcher.RaiseEvent<EventArgs>(EventDispatcher.SelectionChanged, this, EventArgs.Empty);
		}

        /// <summary>
        /// A toggle in progress is skipped because the box is already moving to its new state, and
        /// writing CheckState here would fight that toggle.
        /// </summary>
        protected override void UpdateCheckState()
        {
            if (this.CheckBoxElement.IsToggleInProgress)
            {
                return;
            }

            GridViewGroupRowInfo groupRowInfo = this.RowInfo as GridViewGroupRowInfo;
            if (groupRowInfo != null)
            {
                // Both flags start true and are narrowed by each visible child and nested child.
                // For example, with three visible children and two selected, both flags end false
                // and the box shows Indeterminate. With no visible children both stay true and
                // Checked wins.
                bool allSelected = true;
                bool allUnselected = true;
                foreach (GridViewRowInfo row in groupRowInfo.ChildRows)
                {
                    if (row.IsVisible)
                    {
                        allSelected &= row.IsSelected;
                        allUnselected &= !row.IsSelected;

                        // Once the rows are known to be mixed, no further row can change the
                        // outcome, so the loop stops early.
                        if (!allSelected && !allUnselected)
                        {
                            break;
                        }

                        if (row is GridViewHierarchyRowInfo)
                        {
                            foreach (GridViewRowInfo childRow in row.ChildRows)
                            {
                                allSelected &= childRow.IsSelected;
                                allUnselected &= !childRow.IsSelected;
                            }
                        }
                    }
                }

                this.CheckBoxElement.CheckState = allSelected ? CheckState.Checked : (allUnselected ? CheckState.Unchecked : CheckState.Indeterminate);
            }
        }
		#endregion
	}
}
