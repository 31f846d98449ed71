/*
 * Carries a pair of cells to a merging handler, which can set Handled and a boolean Result. Both
 * flags start false.
 */
using System;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI
{
    public class GridViewCellMergingEventArgs : EventArgs
    {
        public GridViewCellMergingEventArgs(GridCellElement cell1, GridCellElement cell2)
        {
            this.Handled = false;
            this.Cell1 = cell1;
            this.Cell2 = cell2;
            this.Result = false;
        }

        public bool Handled { get; set; }

        public GridCellElement Cell1 { get; }

        public GridCellElement Cell2 { get; }

        public bool Result { get; set; }
    }
}
