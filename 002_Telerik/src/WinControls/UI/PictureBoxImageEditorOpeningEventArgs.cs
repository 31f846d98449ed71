using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Localization;
using System.Security.Permissions;
using Telerik.WinControls.Design;
using Telerik.WinControls.UI.Design;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.Paint;
using System.Drawing.Design;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Provides data for the event raised before the image editor dialog opens.
    /// </summary>
    public class PictureBoxImageEditorOpeningEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the PictureBoxImageEditorOpeningEventArgs class.
        /// </summary>
        public PictureBoxImageEditorOpeningEventArgs(PictureBoxImageEditorDialog dialog)
        {
            // Cancel starts as false. Dialog must be non-null, because ImageEditor and
            // EditingImage read it.
            this.Cancel = false;
            this.Dialog = dialog;
        }

        /// <summary>
        /// A reference to the dialog that the user has used to edit the image. Can be used to obtain other properties of the dialog/editor.
        /// </summary>
        public PictureBoxImageEditorDialog Dialog { get; private set; }

        /// <summary>
        /// The ImageEditor instance in the dialog - you can use it to query more properties that the dialog itself does not expose.
        /// </summary>
        public RadImageEditor ImageEditor
        {
            get { return this.Dialog.ImageEditor; }
        }

        /// <summary>
        /// The image RadImageEditor will open for editing - you can set it to a different image, then the editor will open that image.
        /// </summary>
        public Bitmap EditingImage
        {
            get 
            { 
                // Returns the editor's bitmap at the time of the call. Setting a value opens the
                // new bitmap in the same editor.
                return this.ImageEditor.CurrentBitmap; 
            }
            set 
            {
                this.ImageEditor.OpenImage(value);
            }
        }

        /// <summary>
        /// Gets or sets Cancel.
        /// Set this to true in the event handler to cancel opening the RadImageEditor dialog.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
