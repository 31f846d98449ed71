using System.Drawing;
using Telerik.WinControls.UI;
using Xunit;

namespace WinControls.Tests
{
    public class PictureBoxTests
    {
        [Fact]
        public void PictureBoxForwardsToItsElementAndPreparesTheEditorDialog()
        {
            using (RadPictureBox pictureBox = new RadPictureBox())
            using (Bitmap image = new Bitmap(40, 30))
            {
                pictureBox.Image = image;
                pictureBox.ShowBorder = true;
                Assert.Same(image, pictureBox.PictureBoxElement.Image);
                Assert.True(pictureBox.PictureBoxElement.DrawBorder);

                using (PictureBoxImageEditorDialog dialog = new PictureBoxImageEditorDialog())
                {
                    dialog.PrepareDialog(image, pictureBox.PictureBoxElement);
                    Assert.Equal(new Size(40, 30), dialog.ImageEditor.CurrentBitmap.Size);
                    Assert.NotEqual(string.Empty, dialog.Text);
                }

                pictureBox.ReadOnly = true;
                pictureBox.ClearImage();
                Assert.NotNull(pictureBox.Image);
                pictureBox.ReadOnly = false;
                pictureBox.ClearImage();
                Assert.Null(pictureBox.Image);
            }
        }
    }
}
