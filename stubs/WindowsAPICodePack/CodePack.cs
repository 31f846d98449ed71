// Stands in for the Windows API Code Pack: the common open-file dialog over the Windows Forms dialogs, and
// the taskbar manager (no taskbar button here: progress state and value are kept, nothing is drawn).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult { None, Ok, Cancel }

    public class CommonFileDialogFilter
    {
        public CommonFileDialogFilter(string displayName, string extensionList) { DisplayName = displayName; ExtensionList = extensionList; }
        public string DisplayName { get; }
        public string ExtensionList { get; }
    }

    public class CommonOpenFileDialog : IDisposable
    {
        public string Title { get; set; }
        public bool Multiselect { get; set; }
        public bool IsFolderPicker { get; set; }
        public string InitialDirectory { get; set; }
        public string FileName { get; private set; }
        public Collection<CommonFileDialogFilter> Filters { get; } = new Collection<CommonFileDialogFilter>();

        public CommonFileDialogResult ShowDialog()
        {
            if (IsFolderPicker)
            {
                using (var f = new FolderBrowserDialog { Description = Title, SelectedPath = InitialDirectory ?? "" })
                {
                    if (f.ShowDialog() != DialogResult.OK) return CommonFileDialogResult.Cancel;
                    FileName = f.SelectedPath; return CommonFileDialogResult.Ok;
                }
            }
            using (var d = new OpenFileDialog { Title = Title, Multiselect = Multiselect, InitialDirectory = InitialDirectory ?? "" })
            {
                d.Filter = string.Join("|", Filters.Select(x => x.DisplayName + " (" + x.ExtensionList + ")|" + x.ExtensionList));
                if (d.ShowDialog() != DialogResult.OK) return CommonFileDialogResult.Cancel;
                FileName = d.FileName; return CommonFileDialogResult.Ok;
            }
        }
        public void Dispose() { }
    }
}

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public enum TaskbarProgressBarState { NoProgress = 0, Indeterminate = 1, Normal = 2, Error = 4, Paused = 8 }

    public class TaskbarManager
    {
        private static TaskbarManager instance;
        public static TaskbarManager Instance { get { return instance ?? (instance = new TaskbarManager()); } }
        public TaskbarProgressBarState State { get; private set; }
        public int CurrentValue { get; private set; }
        public int MaximumValue { get; private set; }
        public void SetProgressState(TaskbarProgressBarState state) { State = state; }
        public void SetProgressState(TaskbarProgressBarState state, IntPtr windowHandle) { State = state; }
        public void SetProgressState(TaskbarProgressBarState state, System.Windows.Window window) { State = state; }
        public void SetProgressValue(int currentValue, int maximumValue) { CurrentValue = currentValue; MaximumValue = maximumValue; }
        public void SetProgressValue(int currentValue, int maximumValue, IntPtr windowHandle) { SetProgressValue(currentValue, maximumValue); }
        public void SetProgressValue(int currentValue, int maximumValue, System.Windows.Window window) { SetProgressValue(currentValue, maximumValue); }
        public void SetOverlayIcon(IntPtr windowHandle, Icon icon, string accessibilityText) { }
    }
}
