/*
 * Changes the author of a reply inside a comment thread as an undoable step, reusing the generic
 * author context with the reply type. The previous author is saved before execution and restored
 * on undo through the reply's SetAuthorNameInternal, the same setter that execute uses.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetCommentReplyAuthorCommand : UndoableWorksheetCommandBase<SetCommentAuthorCommandContext<SpreadsheetCommentReply>>
    {
        /// <summary>
        /// A reply's author does not change layout, so this returns false.
        /// </summary>
        protected override bool AffectsLayoutOverride(SetCommentAuthorCommandContext<SpreadsheetCommentReply> context)
        {
            return false;
        }

        protected override void ExecuteOverride(SetCommentAuthorCommandContext<SpreadsheetCommentReply> context)
        {
            context.Comment.SetAuthorNameInternal(context.NewAuthor);
        }

        protected override void PreserveStateBeforeExecute(SetCommentAuthorCommandContext<SpreadsheetCommentReply> context)
        {
            context.OldAuthor = context.Comment.Author;
        }

        protected override void UndoOverride(SetCommentAuthorCommandContext<SpreadsheetCommentReply> context)
        {
            context.Comment.SetAuthorNameInternal(context.OldAuthor);
        }
    }
}
