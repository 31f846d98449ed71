using System.Drawing;
using System.Linq;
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
    /// NewImage and ImageEditor go through Dialog, so Dialog must be non-null. Handled starts as
    /// false.
    /// </summary>
    public class PictureBoxImageEditedEventArgs
    {
        public PictureBoxImageEditedEventArgs(Image unmodifiedImage, PictureBoxImageEditorDialog dialog)
        {
            this.UnmodifiedImage = unmodifiedImage;
            this.Dialog = dialog;
        }

        /// <summary>
        /// Gets the value from before the dialog was shown. 
        /// </summary>
        public Image UnmodifiedImage { get; private set; }

        /// <summary>
        /// The image selected after editing with the dialog.
        /// </summary>
        public Bitmap NewImage
        {
            get
            {
                // Returns the editor's bitmap at the time of the call, not a snapshot taken when
                // the arguments were created.
                return this.ImageEditor.CurrentBitmap;
            }
            set
            {
                // Assigning a value opens that bitmap in the editor, replacing its current image.
                this.ImageEditor.OpenImage(value);
            }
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
        /// If this argument is true, the default value change method would be bypassed. The custom code would be responsible to update the 
        /// values according to user preference.
        /// </summary>
        public bool Handled { get; set; }
    }
}
