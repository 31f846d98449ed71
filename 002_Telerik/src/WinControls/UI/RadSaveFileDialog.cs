/*
 * A toolbox component that wraps a save-file dialog form. CreateFileDialogForm supplies a
 * RadSaveFileDialogForm, and the constructor keeps DialogForm cast to that type. Each other
 * property forwards to the member of the same name on that form. OpenFile creates or truncates the
 * chosen file and opens it for reading and writing.
 */
using System.ComponentModel;
using System.IO;
using System.Security;
using Telerik.WinControls.FileDialogs;

namespace Telerik.WinControls.UI
{
    [ToolboxItem(true)]
    public class RadSaveFileDialog : FileDialogComponentBase, IFileExtensionFilterable
    {
        private RadSaveFileDialogForm saveFileDialogForm;

        public RadSaveFileDialog()
        {
            // The as cast gives null if DialogForm is of another type, and every forwarding
            // property would then throw NullReferenceException.
            this.saveFileDialogForm = this.DialogForm as RadSaveFileDialogForm;
        }

        public RadSaveFileDialogForm SaveFileDialogForm
        {
            get
            {
                return this.saveFileDialogForm;
            }
        }

        public SaveFileDialogViewModel SaveFileDialogViewModel
        {
            get
            {
                return this.SaveFileDialogForm.SaveFileDialogViewModel;
            }
        }

        [DefaultValue(null)]
        public string DefaultExt
        {
            get
            {
                return this.SaveFileDialogForm.DefaultExt;
            }
            set
            {
                this.SaveFileDialogForm.DefaultExt = value;
            }
        }

        /// <summary>
        /// The filter string is passed to the form unchanged. This wrapper neither parses nor
        /// checks it.
        /// </summary>
        [DefaultValue(null)]
        public string Filter
        {
            get
            {
                return this.SaveFileDialogForm.Filter;
            }
            set
            {
                this.SaveFileDialogForm.Filter = value;
            }
        }

        [DefaultValue(0)]
        public int FilterIndex
        {
            get
            {
                return this.SaveFileDialogForm.FilterIndex;
            }
            set
            {
                this.SaveFileDialogForm.FilterIndex = value;
            }
        }

        /// <summary>
        /// CreatePrompt and OverwritePrompt only store the flags on the form. The DefaultValue
        /// attributes (false and true) affect only designer serialization.
        /// </summary>
        [DefaultValue(false)]
        public bool CreatePrompt
        {
            get
            {
                return this.SaveFileDialogForm.CreatePrompt;
            }
            set
            {
                this.SaveFileDialogForm.CreatePrompt = value;
            }
        }

        [DefaultValue(true)]
        public bool OverwritePrompt
        {
            get
            {
                return this.SaveFileDialogForm.OverwritePrompt;
            }
            set
            {
                this.SaveFileDialogForm.OverwritePrompt = value;
            }
        }

        [DefaultValue(EditingOptions.All)]
        public EditingOptions EditingOptions
        {
            get
            {
                return this.SaveFileDialogForm.EditingOptions;
            }
            set
            {
                this.SaveFileDialogForm.EditingOptions = value;
            }
        }

        /// <summary>
        /// FileMode.Create makes a new file, or truncates an existing one to zero length, and
        /// FileAccess.ReadWrite lets the stream both read and write. The caller owns the returned
        /// Stream and should dispose it.
        /// </summary>
        [SecurityCritical]
        public Stream OpenFile()
        {
            return this.OpenFileInternal(FileMode.Create, FileAccess.ReadWrite);
        }

        /// <summary>
        /// This is the form that the constructor reads back as DialogForm.
        /// </summary>
        protected override FileDialogFormBase CreateFileDialogForm()
        {
            return new RadSaveFileDialogForm();
        }
    }
}
