using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.OfficeNavigationBar;
using Xunit;

namespace WinControls.Tests
{
    public class PageViewTests
    {
        [Fact]
        public void NavigationViewItemsShowSubPagesUnderTheirParentAndPinnedItemsAtTheFooter()
        {
            using (RadPageView view = new RadPageView { Size = new Size(500, 400) })
            {
                view.ViewMode = PageViewMode.NavigationView;
                RadPageViewPage mail = new RadPageViewPage("Mail"), calendar = new RadPageViewPage("Calendar");
                RadPageViewPage settings = new RadPageViewPage("Settings"), inbox = new RadPageViewPage("Inbox");
                view.Pages.Add(mail);
                view.Pages.Add(calendar);
                view.Pages.Add(settings);
                view.Pages.Add(inbox);
                mail.SubPages.Add(inbox);
                RadPageViewNavigationViewItem mailItem = (RadPageViewNavigationViewItem)mail.Item;
                ((RadPageViewNavigationViewItem)settings.Item).PinPosition = NavigationViewItemPinPosition.Footer;
                view.LoadElementTree();

                Assert.Equal(1, ((RadPageViewNavigationViewItem)inbox.Item).Level);
                Assert.Equal(ElementVisibility.Visible, mailItem.Expander.Visibility);
                Assert.Equal(mail.Item.Bounds.Bottom, inbox.Item.Bounds.Top);
                Assert.Equal(inbox.Item.Bounds.Bottom, calendar.Item.Bounds.Top);
                RadPageViewNavigationViewElement element = (RadPageViewNavigationViewElement)view.ViewElement;
                Assert.Equal(element.ItemContainer.ControlBoundingRectangle.Bottom, settings.Item.ControlBoundingRectangle.Bottom);

                mailItem.IsExpanded = false;
                view.PerformLayout();
                Assert.Equal(ElementVisibility.Collapsed, inbox.Item.Visibility);
                Assert.Equal(mail.Item.Bounds.Bottom, calendar.Item.Bounds.Top);
            }
        }

        private class ClickablePageView : RadPageView
        {
            public void Click(Point point)
            {
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
                this.OnMouseDown(e);
                this.OnMouseUp(e);
            }
        }

        [Fact]
        public void ClickingTheExpanderOfANavigationViewItemCollapsesAndExpandsItsSubPages()
        {
            using (ClickablePageView view = new ClickablePageView { Size = new Size(500, 400) })
            {
                view.ViewMode = PageViewMode.NavigationView;
                RadPageViewPage mail = new RadPageViewPage("Mail"), inbox = new RadPageViewPage("Inbox");
                view.Pages.Add(mail);
                view.Pages.Add(inbox);
                mail.SubPages.Add(inbox);
                view.LoadElementTree();
                RadPageViewNavigationViewItem mailItem = (RadPageViewNavigationViewItem)mail.Item;
                Rectangle expander = mailItem.Expander.ControlBoundingRectangle;
                Point center = new Point(expander.X + expander.Width / 2, expander.Y + expander.Height / 2);

                view.Click(center);
                Assert.False(mailItem.IsExpanded);
                Assert.Equal(ElementVisibility.Collapsed, inbox.Item.Visibility);
                view.Click(center);
                Assert.True(mailItem.IsExpanded);
            }
        }

        [Fact]
        public void OfficeNavigationBarShowsItsVisibleItemsCountAndOverflowsTheRest()
        {
            using (RadOfficeNavigationBar bar = new RadOfficeNavigationBar { Size = new Size(600, 200) })
            {
                foreach (string text in new[] { "Mail", "Calendar", "People", "Tasks" }) { bar.Pages.Add(new RadPageViewPage(text)); }
                bar.VisibleItemsCount = 2;
                bar.ViewMode = PageViewMode.Strip;
                bar.LoadElementTree();

                OfficeNavigationBarItemLayout layout = (OfficeNavigationBarItemLayout)bar.OfficeNavigationBarElement.ItemContainer.ItemLayout;
                Assert.Equal(PageViewMode.OfficeNavigationBar, bar.ViewMode);
                Assert.Equal(new[] { "People", "Tasks" }, layout.NonVisibleItems.Select(i => i.Text));
                Assert.Equal(bar.Pages[1].Item.Bounds.Right, bar.OverflowItem.Bounds.Left);
                Assert.True(bar.Pages[2].Item.Bounds.IsEmpty);
                Assert.True(bar.Pages[0].Item.ControlBoundingRectangle.Bottom <= bar.Height);
            }
        }
    }
}
