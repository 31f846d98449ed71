/*
 * Drives the select-all check box in a table header. Checking it selects every selectable visible
 * row of the view, and unchecking clears them. In a child view under a hierarchy row the set of
 * rows is that row's child rows. In the master view the rows come from a traverser that depends on
 * paging and grouping. UpdateCheckState compares the header row's selected count with the number
 * of selectable rows to choose checked, indeterminate or unchecked. The box is shown only when the
 * grid allows multiple selection.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.GridView.Selection;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// Represents the table header multiple rows select cell element from the Selection namespace.
	/// </summary>
	public class GridTableHeaderSelectCellElement : GridMultipleRowsSelectCellElement
	{
		public GridTableHeaderSelectCellElement(GridViewColumn column, GridRowElement row)
			: base(column, row)
		{
		}

		#region Methods

        public override void UpdateInfo()
        {
            base.UpdateInfo();

            if (this.gridView != null)
            {
                // Select-all only makes sense when several rows can be selected, so the box is
                // collapsed when MultiSelect is off.
                this.CheckBoxElement.Visibility = this.gridView.MultiSelect ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            }
        }

		protected override void UpdateCheckState()
		{
			if (this.RowInfo == null || 
				this.RowInfo.ViewTemplate == null || 
                this.RowInfo.ViewInfo == null ||
                this.CheckBoxElement.IsToggleInProgress)
			{
				return;
			}

			GridViewInfo viewInfo = this.RowInfo.ViewInfo;

            // The row list is rebuilt when it has never been built or still holds the single-null
            // "clear" marker from the last uncheck. Otherwise the list from the last toggle is
            // reused.
            if (this.rowsToSelect == null || this.rowsToSelect.Count == 1 && this.rowsToSelect[0] == null)
            {
                this.GetRowsToSelect(out this.rowsToSelect, false);
            }

            // With 5 selectable rows, 0 selected gives Unchecked, 3 selected gives Indeterminate,
            // and 5 or more gives Checked.
            if (viewInfo.TableHeaderRow.SelectedRows.Count == 0)
            {
                this.CheckBoxElement.CheckState = CheckState.Unchecked;
                return;
            }

            if (viewInfo.TableHeaderRow.SelectedRows.Count < this.rowsToSelect.Count)
            {
                this.CheckBoxElement.CheckState = CheckState.Indeterminate;
                return;
            }

            if (viewInfo.TableHeaderRow.SelectedRows.Count >= this.rowsToSelect.Count)
            {
                this.CheckBoxElement.CheckState = CheckState.Checked;
            }
		}

		protected override bool GetRowsToSelect(out List<GridViewRowInfo> rowsToSelect, bool clear)
		{
			rowsToSelect = new List<GridViewRowInfo>();

			// The single null entry marks "clear" for the base handler and for UpdateCheckState.
			if (clear)
			{
				rowsToSelect.Add(null);
				return true;
			}

			// A header whose row's parent is a hierarchy row belongs to a child view, so only that
			// parent's child rows are counted.
			GridViewHierarchyRowInfo hierarchyRow = this.RowInfo?.Parent as GridViewHierarchyRowInfo;

			if (hierarchyRow != null)
			{
				foreach (GridViewRowInfo row in hierarchyRow.ChildRows)
				{
					if (row.CanBeSelected && row.IsVisible)
					{
						rowsToSelect.Add(row);
					}
				}

				return rowsToSelect.Count > 0;
			}

            // With paging on, rows come from the group list when grouping is active, or else
            // straight from the data view's indexer. Without paging, a traverser over the master
            // view is used.
            System.Collections.IEnumerator enumerator = this.ViewTemplate.MasterTemplate.EnablePaging ?
                this.CreatePagedTraverser(this.ViewTemplate.MasterTemplate.EnableGrouping && this.ViewTemplate.MasterTemplate.GroupDescriptors.Count > 0) :
                this.CreateTraverser();
		    while (enumerator.MoveNext())
		    {
                GridViewRowInfo rowInfo = (GridViewRowInfo)enumerator.Current;

                // A traverser can yield rows that cannot be selected or are hidden, so these are
                // filtered out here.
                if (rowInfo.CanBeSelected && rowInfo.IsVisible)
		        {
                    rowsToSelect.Add(rowInfo);
		        }
		    }

            return rowsToSelect.Count > 0;
		}

		protected override void DeselectRows()
		{
			GridViewHierarchyRowInfo row = this.RowInfo?.Parent as GridViewHierarchyRowInfo;

			if (row != null)
			{
				// The child rows are cleared while SelectionChanged is suspended, and the event is
				// then raised once for the batch.
				this.MasterTemplate?.EventDispatcher.SuspendEvent(EventDispatcher.SelectionChanged);

				foreach (GridViewRowInfo rowInfo in row.ChildRows)
				{
					rowInfo.IsSelected = false;
				}

				this.MasterTemplate?.EventDispatcher.ResumeEvent(EventDispatcher.SelectionChanged);
			    this.MasterTemplate?.EventDispatcher.RaiseEvent<EventArgs>(EventDispatcher.SelectionChanged, this, EventArgs.Empty);
			    return;
			}

			// SelectionChanging has already been raised, and could have been cancelled, in the
			// check box's changing handler. It is suspended around ClearSelection.
			this.MasterTemplate.EventDispatcher.SuspendEvent(EventDispatcher.SelectionChanging);
			this.GridControl.ClearSelection();
			this.MasterTemplate.EventDispatcher.ResumeEvent(EventDispatcher.SelectionChanging);
		}

        /// <summary>
        /// Represents the traverser(enumerable) class for the rows from the grid
        /// </summary>
        /// <returns>returns default GridTraverser</returns>
        protected virtual GridTraverser CreateTraverser()
        {
            // Walks every row of the master view but skips hidden rows and does not go into child
            // views, so the count matches one level of rows.
            PrintGridTraverser traverser = new PrintGridTraverser(this.ViewTemplate.MasterViewInfo);
            traverser.TraversalMode = GridTraverser.TraversalModes.AllRows;
            traverser.ProcessHiddenRows = false;
            traverser.ProcessHierarchy = false;
            return traverser;
        }

        /// <summary>
        /// Represents the traverser(enumerable) class for the rows from the grid.
        /// Is used when the grid has paging enabled
        /// </summary>
        /// <returns>returns paged grid traverser</returns>
        protected virtual System.Collections.IEnumerator CreatePagedTraverser(bool grouped)
        {
            // In a grouped, paged view the rows are reached through the group list rather than the
            // flat indexer.
            if (grouped)
            {
                return new PagedGroupedTraverser(((GridDataView)this.ViewTemplate.MasterTemplate.DataView).GroupBuilder.Groups.GroupList);
            }

            return ((GridDataView)this.ViewTemplate.MasterTemplate.DataView).Indexer.Items.GetEnumerator();
        }

		#endregion
	}
}
