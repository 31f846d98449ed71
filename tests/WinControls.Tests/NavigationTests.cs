using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.SlideView;
using Xunit;

namespace WinControls.Tests
{
    public class NavigationTests
    {
        public class Slide { public string Title { get; set; } }

        [Fact]
        public void PipsPagerMovesBetweenPagesWithinBounds()
        {
            using (RadPipsPager pager = new RadPipsPager())
            {
                pager.AllowAnimation = false;
                pager.NumberOfPages = 3;
                List<int> changes = new List<int>();
                pager.SelectedIndexChanged += (s, e) => changes.Add(pager.SelectedIndex);

                pager.SelectNext();
                pager.SelectNext();
                Assert.Equal(2, pager.SelectedIndex);
                Assert.False(pager.CanSelectNext());
                pager.SelectNext();
                Assert.Equal(2, pager.SelectedIndex);

                pager.IsInfiniteScrollingEnabled = true;
                pager.SelectNext();
                Assert.Equal(0, pager.SelectedIndex);
                Assert.Equal(new[] { 1, 2, 0 }, changes);
            }
        }

        [Fact]
        public void SlideViewMapsTheCurrentItemIntoItsTemplate()
        {
            using (RadSlideView view = new RadSlideView())
            {
                view.AllowAnimation = false;
                view.Mappings.Add(new Mapping(view.TemplateElement, LightVisualElement.TextProperty, "Title"));
                view.BindingSource = new BindingSource { DataSource = new List<Slide> { new Slide { Title = "one" }, new Slide { Title = "two" } } };

                Assert.Equal(2, view.NumberOfPages);
                Assert.Equal("one", view.TemplateElement.Text);
                view.SelectNext();
                Assert.Equal(1, view.SelectedIndex);
                Assert.Equal("two", view.TemplateElement.Text);
            }
        }
    }
}
