/*
 * Provides the per-row select check box used in multiple row select mode, where checking the box
 * selects that row and unchecking clears it. The box's Checked state is bound one way from the row
 * element's IsSelected, and it is themed like a row header cell.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Telerik.WinControls.Data;
using Telerik.WinControls.Elements;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// Represents the single row select cell that is used when the master grid is in multiple row select mode.
	/// </summary>
	public class GridRowSelectCellElement : GridSelectCellElement
	{
		public GridRowSelectCellElement(GridViewColumn column, GridRowElement row)
			: base(column, row)
		{
		}

        public override void Initialize(GridViewColumn column, GridRowElement row)
        {
            base.Initialize(column, row);
            if (row == null)
            {
                return;
            }

            // Old bindings are cleared first so that re-initializing a recycled cell does not
            // stack a second binding. DataSourceUpdateMode.Never keeps the bound checkbox from
            // writing IsSelected back, so selection changes only through SelectRows and
            // DeselectRows.
            this.CheckBoxElement.DataBindings.Clear();
            this.CheckBoxElement.DataBindings.Add("Checked", this.RowElement, "IsSelected", false, DataSourceUpdateMode.Never);
        }

        public override void Attach(GridViewColumn data, object context)
        {
            base.Attach(data, context);

            // Rows that cannot be selected get a disabled box.
            this.CheckBoxElement.Enabled = RowInfo.CanBeSelected;
        }

        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(GridRowHeaderCellElement);
            }
        }

		#region Methods

		/// <summary>
		/// Always succeeds, with a one-item list of either this row or the null "clear" marker, so
		/// SelectionChanging is always raised for a user toggle.
		/// </summary>
		protected override bool GetRowsToSelect(out List<GridViewRowInfo> rowsToSelect, bool clear)
		{
			rowsToSelect = new List<GridViewRowInfo>();
			GridViewRowInfo row = clear ? null : this.RowInfo;
			rowsToSelect.Add(row);
			return true;
		}

		protected override void SelectRows(List<GridViewRowInfo> rowsToSelect)
		{
			foreach (GridViewRowInfo row in rowsToSelect)
			{
                // The null "clear" marker is skipped here.
                if (row != null)
                {
				    row.IsSelected = true;
                }
			}
		}

		protected override void DeselectRows()
		{
			this.RowInfo.IsSelected = false;
		}
		#endregion
	}
}
