/*
 * Wraps the Windows API Code Pack taskbar manager to show progress and overlay icons on a window's
 * taskbar button. One TaskbarManager is fetched at construction, and every method forwards to it.
 * Most methods name the window by handle. Methods that take values set the state first and then
 * the value, as CurrentValue out of MaxValue.
 */
using System;

namespace TaskBarIcon
{
    public class TaskBarIconClass
    {
        Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager windowsTaskbar;
        public TaskBarIconClass()
        {
            // The library's shared Instance is used, so every object of this class drives the same
            // manager.
            windowsTaskbar = Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance;
        }
        public void SetTaskBarIconProgress(IntPtr wHandle, int MaxValue, int CurrentValue)
        {

            // Example: CurrentValue 30 and MaxValue 120 fill a quarter of the button in the normal
            // state.
            windowsTaskbar.SetProgressState(Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.Normal, wHandle);
            windowsTaskbar.SetProgressValue(CurrentValue, MaxValue, wHandle);
        }

        public void SetTaskBarIconIndeterminate(IntPtr wHandle)
        {
            windowsTaskbar.SetProgressState(Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.Indeterminate, wHandle);
        }

        /// <summary>
        /// Unlike the other methods, this one names the window by a WPF Window object. It writes a
        /// value of 10 out of 100 before switching to the indeterminate state.
        /// </summary>
        public void SetTaskBarIconIndeterminateW(System.Windows.Window WindowsForm)
        {
            windowsTaskbar.SetProgressValue(10, 100, WindowsForm);
            windowsTaskbar.SetProgressState(Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.Indeterminate, WindowsForm as System.Windows.Window);
        }

        public void SetTaskBarIconPaused(IntPtr wHandle, int MaxValue, int CurrentValue)
        {
            windowsTaskbar.SetProgressState(Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.Paused, wHandle);
            windowsTaskbar.SetProgressValue(CurrentValue, MaxValue, wHandle);
        }
        public void SetTaskBarIconError(IntPtr wHandle, int MaxValue, int CurrentValue)
        {
            windowsTaskbar.SetProgressState(Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.Error, wHandle);
            windowsTaskbar.SetProgressValue(CurrentValue, MaxValue, wHandle);
        }

        public void ResetTaskBarIconProgress(IntPtr wHandle)
        {
            // Turns progress display off and also zeroes the stored value for this window.
            windowsTaskbar.SetProgressState(Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.NoProgress, wHandle);
            windowsTaskbar.SetProgressValue(0, 0, wHandle);
        }

        public void RemoveIconOverlay(IntPtr wHandle)
        {
            // Calls the same method as SetIconOverlay, but with a null icon and null text.
            windowsTaskbar.SetOverlayIcon(wHandle, null, null);
        }

        public void SetIconOverlay(IntPtr wHandle, System.Drawing.Icon imgICON, string AccessabilityTextString)
        {
            windowsTaskbar.SetOverlayIcon(wHandle, imgICON, AccessabilityTextString);
        }

        }
    }
