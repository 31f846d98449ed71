/*
 * Sets whether a note moves with its cells, as an undoable step. It shares a context with the
 * size-with-cells command but reads and writes only the move pair of values. The size values in
 * that context are not touched.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetNoteMoveWithCellsCommand : UndoableWorksheetCommandBase<SetNoteSizeMoveWIthCellsCommandsContext>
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
            context.Note.SetMoveWithCellsInternal(context.NewMoveWithCells);
        }

        protected override void PreserveStateBeforeExecute(SetNoteSizeMoveWIthCellsCommandsContext context)
        {
            context.OldMoveWithCells = context.Note.MoveWithCells;
        }

        protected override void UndoOverride(SetNoteSizeMoveWIthCellsCommandsContext context)
        {
            context.Note.SetMoveWithCellsInternal(context.OldMoveWithCells);
        }
    }
}
