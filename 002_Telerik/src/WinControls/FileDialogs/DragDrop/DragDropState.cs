/*
 * Holds what one drag-and-drop operation carries: the dragged file system wrappers, the drop
 * target wrapper and the modifier keys, and derives path views from them. DraggedFiles, DropFolder
 * and AreInTheSameDrive compute their value on first read and keep it in a private field. The
 * wrappers must therefore be set before these are read, because once a value is cached, later
 * changes to the wrappers are not reflected.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Telerik.WinControls.FileDialogs.DragDrop
{
    public class DragDropState
    {
        internal IEnumerable<FileSystemInfoWrapper> DraggedWrappers { get; set; }

        /// <summary>
        /// Collects the Path of each dragged wrapper in enumeration order. It returns null while
        /// DraggedWrappers is null, and nothing is cached in that case, so a later read can still
        /// compute the list.
        /// </summary>
        public IEnumerable<string> DraggedFiles
        {
            get
            {
                if (this.draggedFiles == null && this.DraggedWrappers != null)
                {
                    List<string> fileNames = new List<string>();
                    foreach (var draggedWrapper in this.DraggedWrappers)
                    {
                        fileNames.Add(draggedWrapper.Path);
                    }

                    this.draggedFiles = fileNames;
                }

                return this.draggedFiles;
            }
        }

        internal DirectoryBaseWrapper DropWrapper { get; set; }

        public string DropFolder
        {
            get
            {
                if (this.dropFolder == null && this.DropWrapper != null)
                {
                    this.dropFolder = this.DropWrapper.Path;
                }

                return this.dropFolder;
            }
        }

        /// <summary>
        /// Compares only the first character of the first dragged path with the first character of
        /// the drop folder: TakeWhile stops at the volume separator, and First takes the leading
        /// char. For example, "C:\a\b.txt" and "D:\x" give 'C' and 'D', so the result is false. An
        /// empty or missing drop folder counts as the same drive, and an empty dragged list makes
        /// First throw.
        /// </summary>
        public bool AreInTheSameDrive
        {
            get
            {
                if (!this.areInTheSameDrive.HasValue)
                {
                    if (string.IsNullOrEmpty(this.DropFolder))
                    {
                        this.areInTheSameDrive = true;
                    }
                    else
                    {
                        char firstDraggedFileRoot = this.DraggedFiles.First()
                                                                     .TakeWhile(ch => ch != Path.VolumeSeparatorChar).First();
                        char dropFolderRoot = this.DropFolder
                                                  .TakeWhile(ch => ch != Path.VolumeSeparatorChar).First();
                        this.areInTheSameDrive = firstDraggedFileRoot.Equals(dropFolderRoot);
                    }
                }

                return this.areInTheSameDrive.Value;
            }
        }

        /// <summary>
        /// Modifier key states of the drag; they can be set only from this assembly or from derived
        /// types.
        /// </summary>
        public bool IsControlDown { get; protected internal set; }

        public bool IsShiftDown { get; protected internal set; }

        public bool IsAltDown { get; protected internal set; }

        private bool? areInTheSameDrive;
        private IEnumerable<string> draggedFiles;
        private string dropFolder;
    }
}
