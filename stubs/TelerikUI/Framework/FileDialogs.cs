// Stands in for the file dialog layer of Telerik UI for WinForms (Telerik.WinControls.FileDialogs): dialog
// components and forms (the forms show the standard Windows Forms file dialogs with the same options), file system
// wrappers, drag-drop behaviour with copy/move through System.IO, and the shell file-info call (Windows only).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.FileDialogs
{
    [Flags]
    public enum EditingOptions { None = 0, Rename = 1, NewFolder = 2, Delete = 4, All = Rename | NewFolder | Delete }

    public partial class FileDialogsLocalizationProvider : Localization.LocalizationProvider<FileDialogsLocalizationProvider>
    {
        public override string GetLocalizedString(string id) { return FromId(id); }
    }

    /// <summary>Makes wrappers and reports the file system errors met while using them.</summary>
    public partial class FileSystemInfoWrapperFactory
    {
        public event EventHandler<System.Threading.ThreadExceptionEventArgs> ExceptionRaised;

        public void OnExceptionRaised(Exception exception)
        {
            if (this.ExceptionRaised != null) { this.ExceptionRaised(this, new System.Threading.ThreadExceptionEventArgs(exception)); }
        }

        public FileSystemInfoWrapper Wrap(FileSystemInfo info)
        {
            DirectoryInfo directory = info as DirectoryInfo;
            return directory != null ? (FileSystemInfoWrapper)new DirectoryInfoWrapper(directory, this) : new FileInfoWrapper((FileInfo)info, this);
        }
    }

    /// <summary>A file or folder; two wrappers are equal when they stand for the same path.</summary>
    public abstract partial class FileSystemInfoWrapper
    {
        protected FileSystemInfoWrapper(FileSystemInfo info, FileSystemInfoWrapperFactory factory)
        {
            this.Info = info;
            this.FileSystemInfoWrapperFactory = factory;
        }

        public FileSystemInfo Info { get; private set; }
        public FileSystemInfoWrapperFactory FileSystemInfoWrapperFactory { get; private set; }
        public string Path { get { return this.Info.FullName; } }
        public string Name { get { return this.Info.Name; } }

        public override bool Equals(object obj)
        {
            FileSystemInfoWrapper other = obj as FileSystemInfoWrapper;
            return other != null && string.Equals(other.Path.TrimEnd('\\', '/'), this.Path.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode() { return this.Path.TrimEnd('\\', '/').ToUpperInvariant().GetHashCode(); }
    }

    public partial class FileInfoWrapper : FileSystemInfoWrapper
    {
        public FileInfoWrapper(FileInfo info, FileSystemInfoWrapperFactory factory) : base(info, factory) { }
    }

    /// <summary>A folder; Children lists its folders and files as they are now.</summary>
    public abstract partial class DirectoryBaseWrapper : FileSystemInfoWrapper
    {
        protected DirectoryBaseWrapper(DirectoryInfo info, FileSystemInfoWrapperFactory factory) : base(info, factory) { }

        public ObservableCollection<FileSystemInfoWrapper> Children
        {
            get
            {
                ObservableCollection<FileSystemInfoWrapper> children = new ObservableCollection<FileSystemInfoWrapper>();
                try
                {
                    foreach (FileSystemInfo info in ((DirectoryInfo)this.Info).EnumerateFileSystemInfos()) { children.Add(this.FileSystemInfoWrapperFactory.Wrap(info)); }
                }
                catch (IOException ex) { this.FileSystemInfoWrapperFactory.OnExceptionRaised(ex); }
                catch (UnauthorizedAccessException ex) { this.FileSystemInfoWrapperFactory.OnExceptionRaised(ex); }
                return children;
            }
        }
    }

    public partial class DirectoryInfoWrapper : DirectoryBaseWrapper
    {
        public DirectoryInfoWrapper(DirectoryInfo info, FileSystemInfoWrapperFactory factory) : base(info, factory) { }

        /// <summary>Whether the folder and its subfolders currently report file system changes.</summary>
        public bool IsSubscribed { get; private set; } = true;

        public void UnsubscribeSelfAndChildren() { this.IsSubscribed = false; }
        public void SubscribeSelfAndChildren() { this.IsSubscribed = true; }
    }

    public interface IMultiSelectable
    {
        ObservableCollection<FileSystemInfoWrapper> SelectedFileSystemInfoWrappers { get; }
    }

    public interface IMultiFilesSelectable
    {
        bool MultiSelect { get; set; }
        IEnumerable<string> FileNames { get; }
        IEnumerable<string> SafeFileNames { get; }
    }

    public interface IFileExtensionFilterable
    {
        string Filter { get; set; }
        int FilterIndex { get; set; }
        string DefaultExt { get; set; }
    }

    public partial class OpenFileDialogViewModel { }
    public partial class SaveFileDialogViewModel { }
    public partial class OpenFolderDialogViewModel { }

    /// <summary>The form of a file dialog; it remembers the chosen names.</summary>
    public abstract partial class FileDialogFormBase : RadForm
    {
        private readonly ObservableCollection<FileSystemInfoWrapper> selected = new ObservableCollection<FileSystemInfoWrapper>();
        private readonly FileSystemInfoWrapperFactory factory = new FileSystemInfoWrapperFactory();

        public EditingOptions EditingOptions { get; set; } = EditingOptions.All;
        public string InitialDirectory { get; set; }
        public string FileName { get { return this.FileNames.FirstOrDefault(); } }
        public IEnumerable<string> FileNames { get { return this.selected.Select(w => w.Path).ToList(); } }
        public IEnumerable<string> SafeFileNames { get { return this.selected.Select(w => w.Name).ToList(); } }
        public ObservableCollection<FileSystemInfoWrapper> SelectedFileSystemInfoWrappers { get { return this.selected; } }

        /// <summary>Runs the standard dialog and keeps what was chosen.</summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            string[] names;
            DialogResult result = this.RunDialog(owner, out names);
            this.selected.Clear();
            if (result == DialogResult.OK)
            {
                foreach (string name in names)
                {
                    this.selected.Add(this.factory.Wrap(Directory.Exists(name) ? (FileSystemInfo)new DirectoryInfo(name) : new FileInfo(name)));
                }
            }
            return result;
        }

        protected abstract DialogResult RunDialog(IWin32Window owner, out string[] names);
    }

    public partial class RadOpenFileDialogForm : FileDialogFormBase, IMultiSelectable
    {
        private readonly OpenFileDialogViewModel viewModel = new OpenFileDialogViewModel();

        public OpenFileDialogViewModel OpenFileDialogViewModel { get { return this.viewModel; } }
        public string DefaultExt { get; set; }
        public string Filter { get; set; }
        public int FilterIndex { get; set; }
        public bool MultiSelect { get; set; }
        public bool ReadOnlyChecked { get; set; }
        public bool ShowReadOnly { get; set; }
        public bool DereferenceLinks { get; set; }

        protected override DialogResult RunDialog(IWin32Window owner, out string[] names)
        {
            using (OpenFileDialog dialog = new OpenFileDialog
            {
                DefaultExt = this.DefaultExt, Filter = this.Filter, FilterIndex = this.FilterIndex, Multiselect = this.MultiSelect,
                ReadOnlyChecked = this.ReadOnlyChecked, ShowReadOnly = this.ShowReadOnly, DereferenceLinks = this.DereferenceLinks,
                InitialDirectory = this.InitialDirectory, Title = this.Text
            })
            {
                DialogResult result = dialog.ShowDialog(owner);
                names = dialog.FileNames;
                this.ReadOnlyChecked = dialog.ReadOnlyChecked;
                return result;
            }
        }
    }

    public partial class RadSaveFileDialogForm : FileDialogFormBase
    {
        private readonly SaveFileDialogViewModel viewModel = new SaveFileDialogViewModel();

        public SaveFileDialogViewModel SaveFileDialogViewModel { get { return this.viewModel; } }
        public string DefaultExt { get; set; }
        public string Filter { get; set; }
        public int FilterIndex { get; set; }
        public bool CreatePrompt { get; set; }
        public bool OverwritePrompt { get; set; } = true;

        protected override DialogResult RunDialog(IWin32Window owner, out string[] names)
        {
            using (SaveFileDialog dialog = new SaveFileDialog
            {
                DefaultExt = this.DefaultExt, Filter = this.Filter, FilterIndex = this.FilterIndex, CreatePrompt = this.CreatePrompt,
                OverwritePrompt = this.OverwritePrompt, InitialDirectory = this.InitialDirectory, Title = this.Text
            })
            {
                DialogResult result = dialog.ShowDialog(owner);
                names = dialog.FileNames;
                return result;
            }
        }
    }

    public partial class RadOpenFolderDialogForm : FileDialogFormBase, IMultiSelectable
    {
        private readonly OpenFolderDialogViewModel viewModel = new OpenFolderDialogViewModel();

        public OpenFolderDialogViewModel OpenFolderDialogViewModel { get { return this.viewModel; } }
        public bool MultiSelect { get; set; }

        protected override DialogResult RunDialog(IWin32Window owner, out string[] names)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = this.InitialDirectory, Description = this.Text })
            {
                DialogResult result = dialog.ShowDialog(owner);
                names = new[] { dialog.SelectedPath };
                return result;
            }
        }
    }

    /// <summary>A file dialog component: it creates its form and opens the chosen file.</summary>
    public abstract partial class FileDialogComponentBase : Component
    {
        private FileDialogFormBase dialogForm;

        public FileDialogFormBase DialogForm { get { return this.dialogForm ?? (this.dialogForm = this.CreateFileDialogForm()); } }
        public string FileName { get { return this.DialogForm.FileName; } }

        protected abstract FileDialogFormBase CreateFileDialogForm();

        public DialogResult ShowDialog() { return this.ShowDialog(null); }
        public DialogResult ShowDialog(IWin32Window owner) { return this.DialogForm.ShowDialog(owner); }

        protected Stream OpenFileInternal(FileMode mode, FileAccess access)
        {
            if (string.IsNullOrEmpty(this.FileName)) { throw new InvalidOperationException("No file was selected."); }
            return new FileStream(this.FileName, mode, access);
        }
    }

    /// <summary>Connects a drag-drop behaviour with the state it works on.</summary>
    public partial class DragDropHelper<TBehavior, TState> where TBehavior : ShellHelpers.DragDrop.DragDropBehavior<TState>, new()
    {
        private readonly TBehavior behavior = new TBehavior();
        public TBehavior Behavior { get { return this.behavior; } }
    }
}

namespace Telerik.WinControls.FileDialogs.ShellHelpers
{
    [Flags]
    public enum FILE_ATTRIBUTE : uint { READONLY = 0x1, HIDDEN = 0x2, SYSTEM = 0x4, DIRECTORY = 0x10, NORMAL = 0x80 }

    [Flags]
    public enum SHGFI : uint { DISPLAYNAME = 0x200, TYPENAME = 0x400, USEFILEATTRIBUTES = 0x10 }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SHFILEINFO
    {
        public IntPtr HIcon;
        public int IIcon;
        public uint DwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string SzDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string SzTypeName;
    }

    public static partial class NativeMethodsFileDialogs
    {
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SHGetFileInfo(string path, uint fileAttributes, ref SHFILEINFO fileInfo, int fileInfoSize, SHGFI flags);
    }
}

namespace Telerik.WinControls.FileDialogs.ShellHelpers.DragDrop
{
    /// <summary>Decides whether a drag can drop and carries it out; Ctrl held means copy.</summary>
    public partial class DragDropBehavior<TState>
    {
        public IntPtr OwnerHandle { get; set; }

        public virtual bool CanDrop(TState state) { return state != null; }

        public virtual void Drop(TState state) { }

        protected bool IsCopyingItems(TState state) { return (Control.ModifierKeys & Keys.Control) == Keys.Control; }
    }

    /// <summary>Queues copies and moves of files and folders and performs them.</summary>
    public partial class FileOperationExecutor : IDisposable
    {
        private readonly List<Action> operations = new List<Action>();

        public FileOperationExecutor(IntPtr? ownerHandle) { this.OwnerHandle = ownerHandle; }

        public IntPtr? OwnerHandle { get; private set; }

        public void CopyItem(string source, string destinationFolder, string newName)
        {
            this.operations.Add(() =>
            {
                string target = Path.Combine(destinationFolder, newName);
                if (Directory.Exists(source)) { CopyDirectory(source, target); } else { File.Copy(source, target); }
            });
        }

        public void MoveItem(string source, string destinationFolder, string newName)
        {
            this.operations.Add(() =>
            {
                string target = Path.Combine(destinationFolder, newName);
                if (Directory.Exists(source)) { Directory.Move(source, target); } else { File.Move(source, target); }
            });
        }

        public void PerformOperations()
        {
            foreach (Action operation in this.operations) { operation(); }
            this.operations.Clear();
        }

        public void Dispose() { this.operations.Clear(); }

        private static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source)) { File.Copy(file, Path.Combine(target, Path.GetFileName(file))); }
            foreach (string directory in Directory.GetDirectories(source)) { CopyDirectory(directory, Path.Combine(target, Path.GetFileName(directory))); }
        }
    }
}
