using System.Collections.Generic;
using System.Drawing;
using Telerik.WinControls.UI.TreeMap;
using Xunit;

namespace WinControls.Tests
{
    public class TreeMapTests
    {
        [Fact]
        public void PalettesLoadByNameAndUnknownNamesGiveEmpty()
        {
            TreeMapPalette palette = TreeMapPalette.LoadPalette("Default");
            Assert.Equal(8, palette.Colors.Count);
            Assert.Equal(Color.FromArgb(255, 0x43, 0xA1, 0xFF).ToArgb(), palette.Colors[0].ToArgb());
            Assert.Equal(17, TreeMapPalette.Windows8.Colors.Count);
            Assert.True(TreeMapPalette.LoadPalette("default").IsEmpty);
        }

        [Fact]
        public void GroupedItemsReadThroughOwnOrBoundList()
        {
            TreeMapGroupedItemsCollection items = new TreeMapGroupedItemsCollection();
            Assert.Equal(0, items.Count);

            TreeMapDataItem a = new TreeMapDataItem(), b = new TreeMapDataItem();
            List<TreeMapDataItem> bound = new List<TreeMapDataItem> { a, b };
            items.InnerList = bound;
            Assert.Equal(2, items.Count);
            Assert.Same(b, items[1]);
            Assert.Equal(1, items.IndexOf(b));

            items.ResetListSource();
            Assert.Equal(0, items.Count);
            Assert.Equal(2, bound.Count);
        }
    }
}
