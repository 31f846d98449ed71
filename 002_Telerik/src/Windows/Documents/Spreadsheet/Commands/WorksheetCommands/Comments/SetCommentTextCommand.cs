/*
 * Replaces a threaded comment's text as an undoable step. The text is read through ITextObject and
 * written by casting to SpreadsheetComment. The previous text is saved before execution so undo
 * can write it back.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetCommentTextCommand : UndoableWorksheetCommandBase<SetTextObjectCommandContext>
    {
        protected override bool AffectsLayoutOverride(SetTextObjectCommandContext context)
        {
            return true;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the context wraps a note or a reply instead of a
        /// comment.
        /// </summary>
        protected override void ExecuteOverride(SetTextObjectCommandContext context)
        {
            ((SpreadsheetComment)context.Comment).SetTextInternal(context.NewText);
        }

        protected override void PreserveStateBeforeExecute(SetTextObjectCommandContext context)
        {
            context.OldText = context.Comment.Text;
        }

        protected override void UndoOverride(SetTextObjectCommandContext context)
        {
            ((SpreadsheetComment)context.Comment).SetTextInternal(context.OldText);
        }
    }
}
