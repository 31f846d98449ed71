/*
 * Event data holding an office navigation bar options dialog; Dialog has a public setter, so
 * handlers can replace the instance given to the constructor.
 */
using System;
namespace Telerik.WinControls.UI.OfficeNavigationBar
{
    public class CreateOfficeNavigationBarOptionsDialogEventArgs : EventArgs
    {
        public CreateOfficeNavigationBarOptionsDialogEventArgs(OfficeNavigationBarOptionsDialog dialog)
        {
            this.Dialog = dialog;
        }

        public OfficeNavigationBarOptionsDialog Dialog
        {
            get;
            set;
        }
    }
}
