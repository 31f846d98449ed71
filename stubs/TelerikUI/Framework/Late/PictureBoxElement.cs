// Stands in for the picture box element of Telerik UI for WinForms (its dialog and event types are declared in the
// fragments, so it is compiled with the fragments library): shows an image, loads/saves it through file dialogs,
// cuts/copies/pastes through the clipboard.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadPictureBoxElement : LightVisualElement
    {
        private readonly PictureBoxHorizontalPanelElement topPanel = new PictureBoxHorizontalPanelElement();
        private readonly PictureBoxHorizontalPanelElement bottomPanel = new PictureBoxHorizontalPanelElement();
        private readonly PictureBoxVerticalPanelElement leftPanel = new PictureBoxVerticalPanelElement();
        private readonly PictureBoxVerticalPanelElement rightPanel = new PictureBoxVerticalPanelElement();
        private readonly PictureBoxZoomProperties zoomProperties = new PictureBoxZoomProperties();
        private readonly PictureBoxContextMenuProperties contextMenuProperties = new PictureBoxContextMenuProperties();
        private readonly RadContextMenuDropDown contextMenu = new RadContextMenuDropDown();

        public event EventHandler ImageLoaded;
        public event EventHandler ImageSaved;
        public event EventHandler PanChanged;
        public event EventHandler ZoomChanged;
        public event HandledEventHandler ContextMenuItemClick;
        public event CancelEventHandler ContextMenuOpening;
        public event CancelEventHandler ContextMenuClosing;
        public event EventHandler ContextMenuOpened;
        public event EventHandler ContextMenuClosed;
        public event PictureBoxImageEditorOpeningEventHandler ImageEditorOpening;
        public event PictureBoxImageEditedEventHandler ImageEdited;

        public string SvgImageXml { get; set; }
        public RadImageLayout RadImageLayout { get; set; }
        public string DefaultText { get; set; }
        public Image DefaultImage { get; set; }
        public Image DefaultImageResource { get { return null; } }
        public RadSvgImage DefaultSvgImage { get; set; }
        public RadSvgImage DefaultSvgImageResource { get { return null; } }
        public string DefaultSvgImageXml { get; set; }
        public PictureBoxPanelOverflowMode PanelOverflowMode { get; set; }
        public PictureBoxPanelDisplayMode PanelDisplayMode { get; set; }
        public bool AllowPanelAnimations { get; set; }
        public bool ShowScrollBars { get; set; }
        public bool ReadOnly { get; set; }
        public bool ContextMenuEnabled { get; set; }
        public PictureBoxImageEditorDialog ImageEditorDialog { get; set; }
        public PictureBoxHorizontalPanelElement TopPanel { get { return this.topPanel; } }
        public PictureBoxHorizontalPanelElement BottomPanel { get { return this.bottomPanel; } }
        public PictureBoxVerticalPanelElement LeftPanel { get { return this.leftPanel; } }
        public PictureBoxVerticalPanelElement RightPanel { get { return this.rightPanel; } }
        public PictureBoxZoomProperties ZoomProperties { get { return this.zoomProperties; } }
        public PictureBoxContextMenuProperties ContextMenuProperties { get { return this.contextMenuProperties; } }
        public RadContextMenuDropDown ContextMenu { get { return this.contextMenu; } }

        public void CutImage()
        {
            if (this.ReadOnly || this.Image == null) { return; }
            this.CopyImage();
            this.ClearImage();
        }

        public void CopyImage()
        {
            if (this.Image != null) { Clipboard.SetImage(this.Image); }
        }

        public void PasteImage()
        {
            if (!this.ReadOnly && Clipboard.ContainsImage()) { this.Image = Clipboard.GetImage(); }
        }

        public void ClearImage()
        {
            if (!this.ReadOnly) { this.Image = null; }
        }

        public void LoadImage()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*" })
            {
                if (this.ReadOnly || dialog.ShowDialog() != DialogResult.OK) { return; }
                this.Image = Image.FromFile(dialog.FileName);
            }
            if (this.ImageLoaded != null) { this.ImageLoaded(this, EventArgs.Empty); }
        }

        public void SaveImage()
        {
            if (this.Image == null) { return; }
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "PNG|*.png" })
            {
                if (dialog.ShowDialog() != DialogResult.OK) { return; }
                this.Image.Save(dialog.FileName);
            }
            if (this.ImageSaved != null) { this.ImageSaved(this, EventArgs.Empty); }
        }
    }
}
