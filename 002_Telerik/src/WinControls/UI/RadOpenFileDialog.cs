/*
 * A toolbox component that wraps an open-file dialog form. CreateFileDialogForm returns a
 * RadOpenFileDialogForm, and the constructor keeps DialogForm cast to that type. Every other
 * property reads or writes the member of the same name on that form, so the form holds all of the
 * state. OpenFile opens the chosen file for reading through the base OpenFileInternal.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Security;
using Telerik.WinControls.FileDialogs;

namespace Telerik.WinControls.UI
{
    [ToolboxItem(true)]
    public class RadOpenFileDialog : FileDialogComponentBase, IMultiSelectable, IMultiFilesSelectable, IFileExtensionFilterable
    {
        /// <summary>
        /// Typed view of the same object as DialogForm. It is never reassigned after the
        /// constructor.
        /// </summary>
        private RadOpenFileDialogForm openFileDialogForm;

        public RadOpenFileDialog()
        {
            // The as cast gives null if DialogForm is not a RadOpenFileDialogForm. Every
            // forwarding property would then throw NullReferenceException.
            this.openFileDialogForm = this.DialogForm as RadOpenFileDialogForm;
        }

        public RadOpenFileDialogForm OpenFileDialogForm
        {
            get
            {
                return this.openFileDialogForm;
            }
        }

        public OpenFileDialogViewModel OpenFileDialogViewModel
        {
            get
            {
                return this.OpenFileDialogForm.OpenFileDialogViewModel;
            }
        }

        /// <summary>
        /// DefaultValue only tells the designer which value not to serialize. The real default
        /// comes from the form.
        /// </summary>
        [DefaultValue(null)]
        public string DefaultExt
        {
            get
            {
                return this.OpenFileDialogForm.DefaultExt;
            }
            set
            {
                this.OpenFileDialogForm.DefaultExt = value;
            }
        }

        [DefaultValue(null)]
        public string Filter
        {
            get
            {
                return this.OpenFileDialogForm.Filter;
            }
            set
            {
                this.OpenFileDialogForm.Filter = value;
            }
        }

        /// <summary>
        /// The index is stored as given on the form. This wrapper does not check it against the
        /// Filter entries.
        /// </summary>
        [DefaultValue(0)]
        public int FilterIndex
        {
            get
            {
                return this.OpenFileDialogForm.FilterIndex;
            }
            set
            {
                this.OpenFileDialogForm.FilterIndex = value;
            }
        }

        [DefaultValue(false)]
        public bool MultiSelect
        {
            get
            {
                return this.OpenFileDialogForm.MultiSelect;
            }
            set
            {
                this.OpenFileDialogForm.MultiSelect = value;
            }
        }

        [DefaultValue(EditingOptions.All)]
        public EditingOptions EditingOptions
        {
            get
            {
                return this.OpenFileDialogForm.EditingOptions;
            }
            set
            {
                this.OpenFileDialogForm.EditingOptions = value;
            }
        }

        [DefaultValue(false)]
        public bool ReadOnlyChecked
        {
            get
            {
                return this.OpenFileDialogForm.ReadOnlyChecked;
            }
            set
            {
                this.OpenFileDialogForm.ReadOnlyChecked = value;
            }
        }

        [DefaultValue(false)]
        public bool ShowReadOnly
        {
            get
            {
                return this.OpenFileDialogForm.ShowReadOnly;
            }
            set
            {
                this.OpenFileDialogForm.ShowReadOnly = value;
            }
        }

        /// <summary>
        /// Returned as the form gives it, so the caller sees whatever the form holds at the time of
        /// the call.
        /// </summary>
        public IEnumerable<string> FileNames
        {
            get
            {
                return this.OpenFileDialogForm.FileNames;
            }
        }

        public IEnumerable<string> SafeFileNames
        {
            get
            {
                return this.OpenFileDialogForm.SafeFileNames;
            }
        }

        [DefaultValue(false)]
        public bool DereferenceLinks
        {
            get
            {
                return this.OpenFileDialogForm.DereferenceLinks;
            }
            set
            {
                this.OpenFileDialogForm.DereferenceLinks = value;
            }
        }

        /// <summary>
        /// Explicit implementation, reachable only through an IMultiSelectable reference, that
        /// forwards to the form's own implementation.
        /// </summary>
        ObservableCollection<FileSystemInfoWrapper> IMultiSelectable.SelectedFileSystemInfoWrappers
        {
            get
            {
                return ((IMultiSelectable)this.OpenFileDialogForm).SelectedFileSystemInfoWrappers;
            }
        }

        /// <summary>
        /// Opens with FileMode.Open and FileAccess.Read, so the file must already exist and the
        /// stream cannot write. The caller owns the returned Stream and should dispose it.
        /// </summary>
        [SecurityCritical]
        public Stream OpenFile()
        {
            return this.OpenFileInternal(FileMode.Open, FileAccess.Read);
        }

        /// <summary>
        /// The dialog form is created here, and the constructor reads it back as DialogForm.
        /// </summary>
        protected override FileDialogFormBase CreateFileDialogForm()
        {
            return new RadOpenFileDialogForm();
        }
    }
}
