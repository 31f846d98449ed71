/*
 * Changes the author of a threaded spreadsheet comment as an undoable step. Before execution the
 * current author is copied into the shared context. Execute then writes NewAuthor, and undo writes
 * the saved OldAuthor back, so undo relies on the pre-execute step having run first.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetCommentAuthorCommand : UndoableWorksheetCommandBase<SetCommentAuthorCommandContext<SpreadsheetComment>>
    {
        /// <summary>
        /// A new author name does not change layout, so this returns false.
        /// </summary>
        protected override bool AffectsLayoutOverride(SetCommentAuthorCommandContext<SpreadsheetComment> context)
        {
            return false;
        }

        protected override void ExecuteOverride(SetCommentAuthorCommandContext<SpreadsheetComment> context)
        {
            context.Comment.SetAuthorInternal(context.NewAuthor);
        }

        protected override void PreserveStateBeforeExecute(SetCommentAuthorCommandContext<SpreadsheetComment> context)
        {
            context.OldAuthor = context.Comment.Author;
        }

        protected override void UndoOverride(SetCommentAuthorCommandContext<SpreadsheetComment> context)
        {
            context.Comment.SetAuthorInternal(context.OldAuthor);
        }
    }
}
