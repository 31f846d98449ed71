/*
 * Binds the generic drag-drop helper to the file browser behavior and state.
 */
namespace Telerik.WinControls.FileDialogs.DragDrop
{
    internal class FileBrowserListViewDragDropHelper : DragDropHelper<FileBrowserDragDropBehavior, DragDropState>
    {
    }
}
