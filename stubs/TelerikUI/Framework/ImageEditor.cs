// Stands in for the image editor, picture box panels and context menu drop-down of Telerik UI for WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum GestureType { Pan, Zoom }

    /// <summary>Edits one bitmap; the editor element owns the picture.</summary>
    public partial class RadImageEditor : RadControl
    {
        private RadImageEditorElement imageEditorElement;

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            this.imageEditorElement = new RadImageEditorElement();
            parent.Children.Add(this.imageEditorElement);
        }

        public RadImageEditorElement ImageEditorElement { get { return this.imageEditorElement; } }
        public Bitmap CurrentBitmap { get { return this.imageEditorElement.CurrentBitmap; } }
        public void OpenImage(Image image) { this.imageEditorElement.OpenImage(image); }
    }

    public partial class RadImageEditorElement : LightVisualElement
    {
        private Form openDialog;

        public Bitmap CurrentBitmap { get; private set; }

        public void OpenImage(Image image)
        {
            this.CurrentBitmap = image != null ? new Bitmap(image) : null;
            this.Image = this.CurrentBitmap;
        }

        /// <summary>Scales the current bitmap to the given size.</summary>
        public void Resize(int width, int height)
        {
            if (this.CurrentBitmap == null || width <= 0 || height <= 0) { return; }
            this.OpenImage(new Bitmap(this.CurrentBitmap, width, height));
        }

        public void ShowDialog(Form dialog)
        {
            this.openDialog = dialog;
            dialog.FormClosed += (s, e) => this.openDialog = null;
            dialog.Show();
        }

        public void CloseOpenDialog()
        {
            if (this.openDialog != null) { this.openDialog.Close(); }
        }
    }

    public partial class PictureBoxHorizontalPanelElement : LightVisualElement { }
    public partial class PictureBoxVerticalPanelElement : LightVisualElement { }

    public partial class PictureBoxZoomProperties { }
    public partial class PictureBoxContextMenuProperties { }

    public partial class RadContextMenuDropDown : RadDropDownMenu { }
}

namespace Telerik.WinControls
{
    public partial class RadControl
    {
        /// <summary>Touch gestures come from Windows touch input, which this stand-in does not receive.</summary>
        public void EnableGesture(Telerik.WinControls.UI.GestureType type) { }
    }
}
