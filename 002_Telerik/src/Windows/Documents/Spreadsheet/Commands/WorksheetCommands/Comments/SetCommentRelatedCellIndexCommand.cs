/*
 * Moves a threaded comment to another cell as an undoable step. Execute and undo mirror each
 * other. Each one sets the related cell, resets the comment's top-left cell to the default
 * position computed from that related cell, and moves the fallback note from the index being left
 * to the index being entered. The two indexes are passed in opposite order in the two methods.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetCommentRelatedCellIndexCommand : UndoableWorksheetCommandBase<SetCommentRelatedCellIndexCommandContext<SpreadsheetComment>>  
    {
        protected override bool AffectsLayoutOverride(SetCommentRelatedCellIndexCommandContext<SpreadsheetComment> context)
        {
            return true;
        }

        protected override void ExecuteOverride(SetCommentRelatedCellIndexCommandContext<SpreadsheetComment> context)
        {
            // Records the current related index first, so that the note update below knows which
            // cell the comment is leaving.
            PreserveStateBeforeExecute( context );
            context.Comment.SetRelatedCellIndexInternal(context.NewCellIndex);
            // The top-left position is computed again rather than kept, so any custom placement is
            // replaced by the default one for the new cell.
            context.Comment.CellIndexInternal = SpreadsheetComment.GetDefaultTopLeftCellIndex(context.NewCellIndex);

            context.Comment.UpdateFallbackNoteIndexes(context.OldCellIndex, context.NewCellIndex);
        }

        protected override void PreserveStateBeforeExecute(SetCommentRelatedCellIndexCommandContext<SpreadsheetComment> context)
        {
            context.OldCellIndex = context.Comment.RelatedCellIndex;
        }

        protected override void UndoOverride(SetCommentRelatedCellIndexCommandContext<SpreadsheetComment> context)
        {
            context.Comment.SetRelatedCellIndexInternal(context.OldCellIndex);
            context.Comment.CellIndexInternal = SpreadsheetComment.GetDefaultTopLeftCellIndex(context.OldCellIndex);

            // Old and new are swapped compared with execute, which moves the fallback note back to
            // the original cell.
            context.Comment.UpdateFallbackNoteIndexes(context.NewCellIndex, context.OldCellIndex);
        }
    }
}
