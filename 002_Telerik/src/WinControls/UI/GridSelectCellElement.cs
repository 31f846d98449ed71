/*
 * Forms the base for grid cells whose check box selects rows. A user toggle sets
 * IsToggleInProgress on the box. While that flag is set, the CheckStateChanging handler asks the
 * subclass for the affected rows, stores them in rowsToSelect and raises a cancellable
 * SelectionChanging event. The CheckStateChanged handler then selects the stored rows or calls
 * DeselectRows. When CheckState is set from code, both handlers return early. That lets subclasses
 * mirror the selection into the box without starting a new selection. The multiple-row box below
 * cycles on toggle so a mixed state always resolves to checked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Telerik.WinControls.Elements;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// Represents the base class for selection cell elements from the Selection namespace.
	/// </summary>
    public abstract class GridSelectCellElement : GridVirtualizedCellElement
	{
		#region Fields
        /// <summary>
        /// Filled in the changing handler and read in the changed handler, so it carries the row
        /// list from one check box event to the next. Subclasses also read it when computing their
        /// check state.
        /// </summary>
        protected List<GridViewRowInfo> rowsToSelect;
        private GridSelectCheckBoxElement checkBoxElement;
		#endregion

		#region Abstract methods

		protected abstract bool GetRowsToSelect(out List<GridViewRowInfo> rowsToSelect, bool clear);
		protected abstract void SelectRows(List<GridViewRowInfo> rowsToSelect);
		protected abstract void DeselectRows();

		#endregion

		#region Construction and Destruction

		public GridSelectCellElement(GridViewColumn column, GridRowElement row)
			: base(column, row)
		{
		}

		#endregion

		#region Properties

        /// <summary>
        /// Gets the check box of the cell element.
        /// </summary>
        public GridSelectCheckBoxElement CheckBoxElement
        {
            get
            {
                return this.checkBoxElement;
            }
        }

		#endregion

		#region Methods

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.checkBoxElement = this.CreateCheckBoxElement();
            this.checkBoxElement.CheckAlignment = ContentAlignment.MiddleCenter;
            this.Children.Add(checkBoxElement);
        }

        protected virtual GridSelectCheckBoxElement CreateCheckBoxElement()
        {
            return new GridSelectCheckBoxElement();
        }

        public override void Attach(GridViewColumn data, object context)
        {
            base.Attach(data, context);

            // Handlers are wired on attach and unwired on detach, so a recycled cell element only
            // reacts to its current row.
            this.WireEvents();
        }

        public override void Detach()
        {
            this.UnwireEvents();

            base.Detach();
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();

            // The box is collapsed for new, filtering and summary rows and shown for any other row.
            if (this.RowInfo is GridViewNewRowInfo || this.RowInfo is GridViewFilteringRowInfo || this.RowInfo is GridViewSummaryRowInfo)
            {
                this.CheckBoxElement.Visibility = ElementVisibility.Collapsed;
            }
            else
            {
                this.CheckBoxElement.Visibility = ElementVisibility.Visible;
            }
        }

        protected virtual void WireEvents()
        {
            this.CheckBoxElement.CheckStateChanging += CheckBoxElement_CheckStateChanging;
            this.CheckBoxElement.CheckStateChanged += CheckBoxElement_CheckStateChanged;
        }

        protected virtual void UnwireEvents()
        {
            this.CheckBoxElement.CheckStateChanging -= CheckBoxElement_CheckStateChanging;
            this.CheckBoxElement.CheckStateChanged -= CheckBoxElement_CheckStateChanged;
        }

        protected virtual void OnCheckBoxElementCheckStateChanging(CheckStateChangingEventArgs args)
        {
            // Only user toggles go on. A CheckState set in code, or a cell not yet part of a grid,
            // leaves the change unhindered and raises no SelectionChanging.
            if (this.GridViewElement == null || this.MasterTemplate == null || !this.CheckBoxElement.IsToggleInProgress)
            {
                return;
            }

            // Any new state other than Checked counts as clearing, so both Unchecked and
            // Indeterminate ask for the clear list. A false result lets the change through without
            // raising SelectionChanging.
            if (!this.GetRowsToSelect(out this.rowsToSelect, args.NewValue != CheckState.Checked))
            {
                return;
            }

            GridViewSelectionCancelEventArgs eventArgs = new GridViewSelectionCancelEventArgs(this.rowsToSelect, null);
            this.MasterTemplate.EventDispatcher.RaiseEvent(EventDispatcher.SelectionChanging, this, eventArgs);
            // Cancelling SelectionChanging cancels the check box change too, so the box keeps its
            // old state and no selection is applied.
            args.Cancel = eventArgs.Cancel;
        }

        protected virtual void OnCheckBoxElementCheckStateChanged( )
        {
            if (!this.CheckBoxElement.IsToggleInProgress)
            {
                return;
            }

            // An Indeterminate result matches neither branch, so the selection is left as it was.
            if (this.CheckBoxElement.CheckState == CheckState.Checked)
            {
                this.SelectRows(this.rowsToSelect);
            }
            else if ( this.CheckBoxElement.CheckState == CheckState.Unchecked )
            {
                this.DeselectRows();
            }
        }

        private void CheckBoxElement_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            this.OnCheckBoxElementCheckStateChanging(args);
        }

        private void CheckBoxElement_CheckStateChanged(object sender, EventArgs e)
        {
            this.OnCheckBoxElementCheckStateChanged();
        }
		#endregion
	}

    /// <summary>
    /// Represents the class for the check boxes of expanded selection rows from the Selection namespace.
    /// </summary>
    public class GridMultipleRowsSelectCheckBoxElement : GridSelectCheckBoxElement
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();
            // Three states let the box show a partly selected set of rows.
            this.IsThreeState = true;
        }

        /// <summary>
        /// Turns the toggle state of the toggle button.
        /// </summary>
        protected internal override void OnToggle()
        {
            // The flag brackets the state change so the cell's changing and changed handlers treat
            // it as a user toggle.
            this.IsToggleInProgress = true;

            switch (this.ToggleState)
            {
                case Enumerations.ToggleState.Off:
                    this.ToggleState = Enumerations.ToggleState.On;
                    break;
                case Enumerations.ToggleState.On:
                    this.ToggleState = Enumerations.ToggleState.Off;
                    break;
                // An indeterminate box moves to On, so clicking a mixed selection selects every
                // row rather than clearing it.
                case Enumerations.ToggleState.Indeterminate:
                    this.ToggleState = Enumerations.ToggleState.On;
                    break;
            }

            this.IsToggleInProgress = false;
        }
    }
}
