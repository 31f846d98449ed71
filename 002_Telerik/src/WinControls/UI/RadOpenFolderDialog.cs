/*
 * A toolbox component that wraps a folder picker form. CreateFileDialogForm supplies a
 * RadOpenFolderDialogForm, and the constructor keeps DialogForm cast to that type. Every other
 * member forwards to the form of the same name, so the form holds the state. Unlike the file
 * dialogs, it has no filter, extension or OpenFile members.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Telerik.WinControls.FileDialogs;

namespace Telerik.WinControls.UI
{
    [ToolboxItem(true)]
    public class RadOpenFolderDialog : FileDialogComponentBase, IMultiSelectable, IMultiFilesSelectable
    {
        private RadOpenFolderDialogForm openFolderDialogForm;

        public RadOpenFolderDialog()
        {
            // If DialogForm is not a RadOpenFolderDialogForm, the as cast leaves the field null,
            // and every forwarding member would then throw NullReferenceException.
            this.openFolderDialogForm = this.DialogForm as RadOpenFolderDialogForm;
        }

        public RadOpenFolderDialogForm OpenFolderDialogForm
        {
            get
            {
                return this.openFolderDialogForm;
            }
        }

        public OpenFolderDialogViewModel OpenFolderDialogViewModel
        {
            get
            {
                return this.OpenFolderDialogForm.OpenFolderDialogViewModel;
            }
        }

        /// <summary>
        /// DefaultValue affects only designer serialization. The form decides the actual starting
        /// value.
        /// </summary>
        [DefaultValue(false)]
        public bool MultiSelect
        {
            get
            {
                return this.OpenFolderDialogForm.MultiSelect;
            }
            set
            {
                this.OpenFolderDialogForm.MultiSelect = value;
            }
        }

        [DefaultValue(EditingOptions.All)]
        public EditingOptions EditingOptions
        {
            get
            {
                return this.OpenFolderDialogForm.EditingOptions;
            }
            set
            {
                this.OpenFolderDialogForm.EditingOptions = value;
            }
        }

        /// <summary>
        /// The names come straight from the form, with no copying or filtering here.
        /// </summary>
        public IEnumerable<string> FileNames
        {
            get
            {
                return this.OpenFolderDialogForm.FileNames;
            }
        }

        public IEnumerable<string> SafeFileNames
        {
            get
            {
                return this.OpenFolderDialogForm.SafeFileNames;
            }
        }

        /// <summary>
        /// Reachable only through an IMultiSelectable reference. It returns the form's collection
        /// itself, so changes to it act on the form.
        /// </summary>
        ObservableCollection<FileSystemInfoWrapper> IMultiSelectable.SelectedFileSystemInfoWrappers
        {
            get
            {
                return ((IMultiSelectable)this.OpenFolderDialogForm).SelectedFileSystemInfoWrappers;
            }
        }

        /// <summary>
        /// This is the form that the constructor later reads back as DialogForm.
        /// </summary>
        protected override FileDialogFormBase CreateFileDialogForm()
        {
            return new RadOpenFolderDialogForm();
        }
    }
}
