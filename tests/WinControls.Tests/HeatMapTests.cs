using System.Data;
using System.Drawing;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.HeatMap;
using Xunit;

namespace WinControls.Tests
{
    public class HeatMapTests
    {
        [Fact]
        public void CategoricalDefinitionProjectsRecordsIntoCellsAndColorsThem()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Region");
            table.Columns.Add("Quarter");
            table.Columns.Add("Sales", typeof(double));
            table.Rows.Add("North", "Q1", 10d);
            table.Rows.Add("North", "Q2", 30d);
            table.Rows.Add("South", "Q1", 20d);

            CategoricalDefinition definition = new CategoricalDefinition { RowGroupMember = "Region", ColumnGroupMember = "Quarter", ValueMember = "Sales" };
            definition.DataSource = table;

            Assert.Equal(2, definition.RowsCount);
            Assert.Equal(2, definition.ColumnsCount);
            Assert.Equal("South", definition.GetRowHeader(1));
            Assert.Equal("Q2", definition.GetColumnHeader(1));

            // The default gradient runs from (255,196,92) at the minimum to (237,69,6) at the maximum.
            Assert.Equal(Color.FromArgb(255, 196, 92).ToArgb(), definition.GetColor(0, 0));
            Assert.Equal(Color.FromArgb(237, 69, 6).ToArgb(), definition.GetColor(0, 1));
            Assert.Equal(Color.FromArgb(246, 132, 49).ToArgb(), definition.GetColor(1, 0));

            // The control paints each cell in its colour.
            using (RadHeatMap heatMap = new RadHeatMap { Size = new Size(300, 200) })
            {
                heatMap.Definition = definition;
                heatMap.LoadElementTree();
                using (Bitmap bitmap = new Bitmap(300, 200))
                {
                    heatMap.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 200));
                    RectangleF cell = heatMap.HeatMapElement.cellIndicesToRects[new CellIndex(0, 1)];
                    Color painted = bitmap.GetPixel((int)(cell.X + cell.Width / 2), (int)(cell.Y + 2));
                    Assert.Equal(Color.FromArgb(237, 69, 6).ToArgb(), painted.ToArgb());
                }
            }

            HeatMapGradientColorizer colorizer = new HeatMapGradientColorizer { IsAbsolute = true };
            colorizer.GradientStops.Add(new GradientStop(Color.Black, 0f));
            colorizer.GradientStops.Add(new GradientStop(Color.White, 40f));
            definition.Colorizer = colorizer;
            Assert.Equal(Color.FromArgb(64, 64, 64).ToArgb(), definition.GetColor(0, 0));
        }

        [Fact]
        public void HorizontalDefinitionCachesEachRecordsValuesAndFollowsNewMappings()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Sales", typeof(double));
            table.Columns.Add("Costs", typeof(double));
            for (int i = 0; i < 12; i++) { table.Rows.Add("Object " + i % 3, i, 12 - i); }

            HorizontalDefinition definition = new HorizontalDefinition { HeaderMember = "Name" };
            definition.MemberMappings.Add(new MemberMapping("Sales", "Sales"));
            definition.DataSource = table;

            Assert.Equal(12, definition.RowsCount);
            Assert.Equal("Object 2", definition.GetRowHeader(5));
            Assert.Equal(Color.FromArgb(255, 196, 92).ToArgb(), definition.GetColor(0, 0));
            Assert.Equal(Color.FromArgb(237, 69, 6).ToArgb(), definition.GetColor(11, 0));

            // A mapping added later is a new column of the cache: Costs runs from 12 down to 1.
            definition.MemberMappings.Add(new MemberMapping("Costs", "Costs"));
            Assert.Equal(Color.FromArgb(237, 69, 6).ToArgb(), definition.GetColor(0, 1));
            Assert.Equal(Color.FromArgb(255, 196, 92).ToArgb(), definition.GetColor(11, 1));
        }
    }
}
