using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.TaskDialog;
using Xunit;

namespace WinControls.Tests
{
    public class TaskDialogIconTests
    {
        [Fact]
        public void StandardIconsUseSvgOrBitmapsAndShowOnlyWithAPicture()
        {
            bool svg = RadControl.EnableSvgImages;
            try
            {
                RadControl.EnableSvgImages = true;
                RadTaskDialogIcon warning = RadTaskDialogIcon.Warning;
                Assert.Equal(RadTaskDialogIconType.Warning, warning.IconType);
                Assert.Equal(new Size(26, 26), warning.SvgImage.Size);
                Assert.Equal(ElementVisibility.Visible, warning.Visibility);

                RadControl.EnableSvgImages = false;
                RadTaskDialogIcon error = RadTaskDialogIcon.Error;
                Assert.Null(error.SvgImage);
                Assert.Equal(new Size(26, 26), error.Image.Size);

                Assert.Equal(ElementVisibility.Collapsed, RadTaskDialogIcon.None.Visibility);
                Assert.Equal(new Size(16, 16), RadTaskDialogIcon.GetSmallImage(RadTaskDialogIconImage.GradientShield).Size);
            }
            finally
            {
                RadControl.EnableSvgImages = svg;
            }
        }
    }
}
