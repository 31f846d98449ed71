/*
 * Holds grid rows in a data view and hooks its collection-change handling. A remove that arrives
 * while the view is grouped first goes through RemoveRowsFromGroup, and every change then goes to
 * the base view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public class TemplateDataView : RadDataView<GridViewRowInfo>
    {
        public TemplateDataView(IEnumerable<GridViewRowInfo> rows)
            : base(rows)
        {
        }

        protected override void ProcessCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            // The group step runs only for removals while the view has grouping.
            if (args.Action == NotifyCollectionChangedAction.Remove && this.HasGroup)
            {
                this.RemoveRowsFromGroup(args.NewItems);
            }

            base.ProcessCollectionChanged(args);
        }

        private void RemoveRowsFromGroup(IList list)
        {
        }
    }
}
