using System.Data;
using System.Linq;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.FilterView;
using Xunit;

namespace WinControls.Tests
{
    public class FilterViewTests
    {
        private class Target : IFilterable
        {
            public object DataSource { get; set; }
            public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();
        }

        [Fact]
        public void CategoriesFromFieldsWriteFiltersIntoTheBoundSource()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Price", typeof(decimal));
            table.Columns.Add("InStock", typeof(bool));
            table.Rows.Add("pen", 2m, true);
            table.Rows.Add("book", 12m, false);
            table.Rows.Add("lamp", 30m, true);
            Target target = new Target { DataSource = table };

            using (RadFilterView view = new RadFilterView { LoadCategoriesAsync = false })
            {
                view.AssociatedControl = target;
                Assert.Equal(new[] { "Name", "Price", "InStock" }, view.Categories.Select(c => c.PropertyName).ToArray());
                Assert.IsType<FilterViewTextCategoryElement>(view.Categories[0]);
                Assert.IsType<FilterViewNumericCategoryElement>(view.Categories[1]);
                Assert.IsType<FilterViewBooleanCategoryElement>(view.Categories[2]);

                view.FilterDescriptors.Add(new FilterDescriptor("InStock", FilterOperator.IsEqualTo, true));
                Assert.Equal("[InStock] = True", view.Expression);
                Assert.Equal("[InStock] = True", target.FilterDescriptors.Expression);

                FilterViewNumericCategoryElement price = (FilterViewNumericCategoryElement)view.Categories[1];
                price.MinValueSpinEditor.Value = 10m;
                // Prices span 2..30, fewer than 50 steps, so the one range of the track bar holds raw values.
                Assert.Equal(1, price.TrackBarElement.Ranges.Count);
                Assert.Equal(10f, price.TrackBarElement.Ranges[0].Start);
                Assert.Contains("[Price] >= 10", target.FilterDescriptors.Expression);
                Assert.Contains("[InStock] = True", target.FilterDescriptors.Expression);

                // A cleared editor sets no bound.
                price.MinValueSpinEditor.NullableValue = null;
                Assert.Equal("[InStock] = True", target.FilterDescriptors.Expression);
            }
        }

        [Fact]
        public void DateCategoryWithoutUsableDatesSetsNoFilter()
        {
            FilterViewDateTimeCategoryElement shipped = new FilterViewDateTimeCategoryElement("Shipped");
            shipped.CreateItems(new object[] { "n/a", null });

            Assert.False(shipped.IsFilterChanged);
            Assert.Null(shipped.GetFilter());
        }

        [Fact]
        public void CheckingSeveralTextValuesFiltersOnEachOfThem()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Kind", typeof(string));
            foreach (string kind in new[] { "Home", "Tools", "Home", "Garden" }) { table.Rows.Add(kind); }
            Target target = new Target { DataSource = table };

            using (RadFilterView view = new RadFilterView { LoadCategoriesAsync = false })
            {
                view.AssociatedControl = target;
                FilterViewTextCategoryElement category = (FilterViewTextCategoryElement)view.Categories[0];
                foreach (FilterViewCheckBoxItem item in category.Items.Cast<FilterViewCheckBoxItem>().Where(i => new object[] { "Home", "Tools" }.Contains(i.Value)))
                {
                    item.IsChecked = true;
                }

                Assert.Equal("[Kind] IN ('Home','Tools')", target.FilterDescriptors.Expression);
                Assert.Equal(3, new DataView(table, target.FilterDescriptors.Expression, null, DataViewRowState.CurrentRows).Count);
            }
        }
    }
}
