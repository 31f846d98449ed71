/*
 * Adds undo to a workbook command; CanUndo, Undo and Redo each receive a context and return a
 * bool.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Commands
{
    internal interface IUndoableWorkbookCommand : IWorkbookCommand
    {
        bool CanUndo(WorkbookCommandContextBase context);

        bool Undo(WorkbookCommandContextBase context);

        bool Redo(WorkbookCommandContextBase context);
    }
}
