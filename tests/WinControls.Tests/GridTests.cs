using System.Collections.Generic;
using Telerik.WinControls.UI;
using Xunit;

namespace WinControls.Tests
{
    public class GridTests
    {
        [Fact]
        public void PagedTraverserWalksRowsDepthFirstThroughChildViews()
        {
            MasterGridViewTemplate master = new MasterGridViewTemplate();
            GridViewHierarchyRowInfo parent = new GridViewHierarchyRowInfo();
            GridViewRowInfo child1 = new GridViewDataRowInfo(), child2 = new GridViewDataRowInfo(), last = new GridViewDataRowInfo();
            GridViewInfo view = new GridViewInfo();
            view.ChildRows.Add(child1);
            view.ChildRows.Add(child2);
            parent.Views.Add(view);
            IList<GridViewRowInfo> rows = ((GridDataView)master.DataView).Indexer.Items;
            rows.Add(parent);
            rows.Add(last);

            PagedHierarchicalTraverser traverser = new PagedHierarchicalTraverser(master);
            List<object> order = new List<object>();
            while (traverser.MoveNext()) { order.Add(traverser.Current); }
            Assert.Equal(new object[] { parent, child1, child2, last }, order);
            Assert.Null(traverser.Current);

            traverser.Reset();
            Assert.True(traverser.MoveNext());
            Assert.Same(parent, traverser.Current);
        }

        [Fact]
        public void SummaryRowFindsItemsByFieldAndNotifiesItsTemplate()
        {
            GridViewTemplate template = new MasterGridViewTemplate();
            List<ViewChangedAction> changes = new List<ViewChangedAction>();
            template.ViewChanged += (s, e) => changes.Add(e.Action);

            GridViewSummaryRowItem row = new GridViewSummaryRowItem(new[] { new GridViewSummaryItem { Name = "Price" }, new GridViewSummaryItem { Name = "Qty" } });
            row.Template = template;
            Assert.Same(template, row[0].Template);

            row.Add(new GridViewGroupSummaryItem { Name = "price" });
            Assert.Single(changes);
            Assert.Same(template, row[2].Template);
            Assert.Equal(2, row["PRICE"].Count);
            template.CaseSensitive = true;
            Assert.Single(row["Price"]);
            Assert.Null(row["Total"]);
        }
    }
}

namespace WinControls.Tests
{
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using Xunit;

    public class GridSelectCellTests
    {
        [Fact]
        public void SelectCellsFollowAndChangeRowSelection()
        {
            using (RadControl host = new RadControl())
            {
                MasterGridViewTemplate master = new MasterGridViewTemplate();
                GridViewInfo view = new GridViewInfo();
                master.MasterViewInfo = view;
                GridViewRowInfo r1 = new GridViewDataRowInfo { ViewTemplate = master, ViewInfo = view };
                GridViewRowInfo r2 = new GridViewDataRowInfo { ViewTemplate = master, ViewInfo = view };
                int selectionChanged = 0;
                master.EventDispatcher.AddListener<System.EventArgs>(EventDispatcher.SelectionChanged, (s, e) => selectionChanged++);

                GridRowSelectCellElement rowCell = new GridRowSelectCellElement(null, new GridRowElement { RowInfo = r1 });
                host.RootElement.Children.Add(rowCell);
                rowCell.Attach(null, rowCell.RowElement);
                r1.IsSelected = true;
                Assert.True(rowCell.CheckBoxElement.Checked);
                rowCell.CheckBoxElement.PerformClick();
                Assert.False(r1.IsSelected);

                GridViewGroupRowInfo group = new GridViewGroupRowInfo { ViewTemplate = master, ViewInfo = view };
                group.ChildRows.Add(r1);
                group.ChildRows.Add(r2);
                GridGroupRowSelectCellElement groupCell = new GridGroupRowSelectCellElement(null, new GridRowElement { RowInfo = group });
                host.RootElement.Children.Add(groupCell);
                groupCell.Attach(null, groupCell.RowElement);
                r2.IsSelected = true;
                groupCell.UpdateInfo();
                Assert.Equal(CheckState.Indeterminate, groupCell.CheckBoxElement.CheckState);

                groupCell.CheckBoxElement.PerformClick();
                Assert.True(r1.IsSelected && r2.IsSelected);
                Assert.Equal(1, selectionChanged);
                groupCell.UpdateInfo();
                Assert.Equal(CheckState.Checked, groupCell.CheckBoxElement.CheckState);
            }
        }
    }
}
