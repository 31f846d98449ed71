/*
 * Sets whether a note resizes with its cells, as an undoable step, using the size pair of the
 * shared size/move context. Execute applies NewSizeWithCells, undo restores the value saved before
 * execution, and the move values are not touched.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetNoteSizeWithCellsCommand : UndoableWorksheetCommandBase<SetNoteSizeMoveWIthCellsCommandsContext>
    {
        /// <summary>
        /// Changing this flag is not treated as a layout change, so this returns false.
        /// </summary>
        protected override bool AffectsLayoutOverride(SetNoteSizeMoveWIthCellsCommandsContext context)
        {
            return false;
        }

        protected override void ExecuteOverride(SetNoteSizeMoveWIthCellsCommandsContext context)
        {
            context.Note.SetSizeWithCellsInternal(context.NewSizeWithCells);
        }

        protected override void PreserveStateBeforeExecute(SetNoteSizeMoveWIthCellsCommandsContext context)
        {
            context.OldSizeWithCells = context.Note.SizeWithCells;
        }

        protected override void UndoOverride(SetNoteSizeMoveWIthCellsCommandsContext context)
        {
            context.Note.SetSizeWithCellsInternal(context.OldSizeWithCells);
        }
    }
}
