/*
 * Decides whether dragged files and folders may be dropped on a folder of the file browser, and
 * carries out the drop as a shell copy or move. Drop re-checks CanDrop, then queues one operation
 * per dragged item on a FileOperationExecutor and runs it at once. A copy into a folder that
 * already holds the item gets a new name from NewFileName or NewFolderName, which add a localized
 * "Copy" suffix and a counter until the name is free. A move of a folder suspends the
 * subscriptions of its tree around the operation.
 */
using System.IO;
using System.Linq;
using Marshal = System.Runtime.InteropServices.Marshal;

using System.Text.RegularExpressions;
using Telerik.WinControls.FileDialogs.ShellHelpers.DragDrop;
using System.Collections.Generic;

namespace Telerik.WinControls.FileDialogs.DragDrop
{
    public class FileBrowserDragDropBehavior : DragDropBehavior<DragDropState>
    {
        public override bool CanDrop(DragDropState state)
        {
            // The base rules must pass first; the folder checks below can only narrow the result.
            bool canDrop = base.CanDrop(state);

            if (canDrop)
            {
                var draggedDirectories = state.DraggedWrappers;
                var destinationFolder = state.DropWrapper;

                // A drop needs a target folder and at least one dragged item.
                canDrop = destinationFolder != null && draggedDirectories.Any();
                if (canDrop)
                {
                    //// check whether the destination folder is among the dragged ones 
                    bool containsDestinationFolder = draggedDirectories.Any(di => di.Equals(destinationFolder));

                    //// check whether the destination folder is the parent of the first dragged directory and we are not copying, i.e. we are moving
                    bool draggingIntoParentFolder = destinationFolder.Children.Contains(draggedDirectories.First()) && !this.IsCopyingItems(state);

                    // The drop is rejected when the target is one of the dragged items. It is also
                    // rejected when a move, rather than a copy, targets the folder that already
                    // contains the first dragged item, since that move would leave the item in
                    // place. Only the first dragged item is checked for this. A copy into the same
                    // folder stays allowed and is renamed in Drop.
                    canDrop = canDrop && !containsDestinationFolder && !draggingIntoParentFolder;
                }
            }

            return canDrop;
        }

        public override void Drop(DragDropState state)
        {
            var draggedWrappers = state.DraggedWrappers;
            var destinationFolder = state.DropWrapper;

            // The executor is disposed once all queued operations have run; a zero owner handle is
            // passed on as null.
            using (var fileOperationExecutor = !this.OwnerHandle.Equals(System.IntPtr.Zero) ?
                   new FileOperationExecutor(this.OwnerHandle) : new FileOperationExecutor(null))
            {
                // CanDrop is evaluated again here, so a call that was not preceded by a successful
                // check performs no file operation.
                if (this.CanDrop(state))
                {
                    if (IsCopyingItems(state))
                    {
                        foreach (var item in draggedWrappers)
                        {
                            DirectoryInfoWrapper folder = item as DirectoryInfoWrapper;
                            FileInfoWrapper file = item as FileInfoWrapper;

                            if (folder != null)
                            {
                                string folderName = folder.Name;

                                //if adding to the same folder append the copy word to the end
                                if (destinationFolder.Children.Contains(folder))
                                {
                                    // Copying a folder into its own parent needs a free name, for
                                    // example "Docs - Copy".
                                    folderName = NewFolderName(folder, destinationFolder.Path);
                                }

                                fileOperationExecutor.CopyItem(folder.Path, destinationFolder.Path, folderName);
                            }
                            else if (file != null)
                            {
                                string fileName = file.Name;

                                //if adding to the same folder append the copy word before the extension
                                if (destinationFolder.Children.Contains(file))
                                {
                                    fileName = NewFileName(file, destinationFolder.Path);
                                }

                                fileOperationExecutor.CopyItem(file.Path, destinationFolder.Path, fileName);
                            }

                            // Runs once per item, so each copy completes before the next one is
                            // queued; an item that is neither a file nor a folder queues nothing.
                            fileOperationExecutor.PerformOperations();
                        }
                    }
                    else
                    {
                        // Iterates a snapshot of the dragged items, so the loop does not enumerate
                        // the original sequence while the items are being moved.
                        List<FileSystemInfoWrapper> itemsToMove = new List<FileSystemInfoWrapper>(draggedWrappers);

                        foreach (var item in itemsToMove)
                        {
                            DirectoryInfoWrapper folder = item as DirectoryInfoWrapper;
                            FileInfoWrapper file = item as FileInfoWrapper;

                            if (folder != null)
                            {
                                // Subscriptions of the folder and its children are removed before
                                // the move and restored after it completes.
                                folder.UnsubscribeSelfAndChildren();

                                fileOperationExecutor.MoveItem(folder.Path, destinationFolder.Path, folder.Name);
                                fileOperationExecutor.PerformOperations();

                                folder.SubscribeSelfAndChildren();
                            }
                            else
                            {
                                fileOperationExecutor.MoveItem(file.Path, destinationFolder.Path, file.Name);
                                fileOperationExecutor.PerformOperations();
                            }
                        }
                    }
                }
            }

            // The base drop runs whether or not any file operation was performed.
            base.Drop(state);
        }

        /// <summary>
        /// Returns the first free name in the destination. That is the original name if no file of
        /// that name exists there; otherwise it is "name - Copy.ext", then "name - Copy (2).ext",
        /// "(3)" and so on, with the localized copy word. For example, with report.txt and "report
        /// - Copy.txt" present, the result is "report - Copy (2).txt". Only files are checked, not
        /// folders of the same name. An ArgumentException is reported to the wrapper's factory and
        /// null is returned.
        /// </summary>
        private static string NewFileName(FileInfoWrapper fileInfoWrapper, string destinationFolder)
        {
            try
            {
                string directoryName = Path.Combine(destinationFolder, fileInfoWrapper.Name);
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileInfoWrapper.Path);
                string fileExtension = Path.GetExtension(fileInfoWrapper.Path);
                string copyName = Telerik.WinControls.Localization.LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("Copy");
                copyName = Regex.Replace(copyName, @"[\\/:*?""<>|]", string.Empty); // Removes undesired chars
                int counter = 0;
                string newName = fileInfoWrapper.Name;

                while (File.Exists(directoryName))
                {
                    if (counter == 0)
                    {
                        newName = string.Format("{0} - {1}{2}", fileNameWithoutExtension, copyName, fileExtension);
                    }
                    else
                    {
                        newName = string.Format("{0} - {1} ({2}){3}", fileNameWithoutExtension, copyName, counter, fileExtension);
                    }

                    directoryName = Path.Combine(destinationFolder, newName);

                    // The counter jumps from 0 to 2, so the unnumbered copy name is tried first
                    // and the numbered names start at (2).
                    counter += counter == 0 ? 2 : 1; // add check if the file already exists and increment one by one after the first time
                }

                return newName;
            }
            catch (System.ArgumentException ex)
            {
                fileInfoWrapper.FileSystemInfoWrapperFactory.OnExceptionRaised(ex);
            }
            return null;
        }

        /// <summary>
        /// Uses the same scheme as NewFileName, but without an extension and checked with
        /// Directory.Exists: "Docs", then "Docs - Copy", then "Docs - Copy (2)" and so on. An
        /// ArgumentException is reported to the factory and yields null.
        /// </summary>
        private static string NewFolderName(DirectoryInfoWrapper directoryInfoWrapper, string destinationFolder)
        {
            try
            {
                string folderName = directoryInfoWrapper.Name;
                string directoryName = Path.Combine(destinationFolder, folderName);
                string copyName = Telerik.WinControls.Localization.LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("Copy");
                copyName = Regex.Replace(copyName, @"[\\/:*?""<>|]", string.Empty); // Removes undesired chars
                int counter = 0;
                string newName = folderName;

                while (Directory.Exists(directoryName))
                {
                    if (counter == 0)
                    {
                        newName = string.Format("{0} - {1}", folderName, copyName);
                    }
                    else
                    {
                        newName = string.Format("{0} - {1} ({2})", folderName, copyName, counter);
                    }

                    directoryName = Path.Combine(destinationFolder, newName);

                    counter += counter == 0 ? 2 : 1; // add check if the file already exists and increment one by one after the first time
                }

                return newName;
            }
            catch (System.ArgumentException ex)
            {
                directoryInfoWrapper.FileSystemInfoWrapperFactory.OnExceptionRaised(ex);
            }
            return null;
        }
    }
}
