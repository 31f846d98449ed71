/*
 * Moves a note to another cell as an undoable step. Unlike the comment version, it only sets the
 * related cell index. It does not reset a top-left position or update fallback indexes.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetNoteRelatedCellIndexCommand : UndoableWorksheetCommandBase<SetCommentRelatedCellIndexCommandContext<SpreadsheetNote>>
    {
        /// <summary>
        /// Reports a layout impact for both execute and undo.
        /// </summary>
        protected override bool AffectsLayoutOverride(SetCommentRelatedCellIndexCommandContext<SpreadsheetNote> context)
        {
            return true;
        }

        protected override void ExecuteOverride(SetCommentRelatedCellIndexCommandContext<SpreadsheetNote> context)
        {
            context.Comment.SetRelatedCellIndexInternal(context.NewCellIndex);
        }

        protected override void PreserveStateBeforeExecute(SetCommentRelatedCellIndexCommandContext<SpreadsheetNote> context)
        {
            context.OldCellIndex = context.Comment.RelatedCellIndex;
        }

        protected override void UndoOverride(SetCommentRelatedCellIndexCommandContext<SpreadsheetNote> context)
        {
            context.Comment.SetRelatedCellIndexInternal(context.OldCellIndex);
        }
    }
}
