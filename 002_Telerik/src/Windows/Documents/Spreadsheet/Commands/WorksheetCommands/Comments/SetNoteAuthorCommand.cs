/*
 * Changes a note's author as an undoable step, reusing the generic author context with the note
 * type. The current author is saved before execution, execute writes NewAuthor through
 * SetAuthorInternal, and undo writes the saved author back.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetNoteAuthorCommand : UndoableWorksheetCommandBase<SetCommentAuthorCommandContext<SpreadsheetNote>>
    {
        /// <summary>
        /// A note's author does not change layout, so this returns false.
        /// </summary>
        protected override bool AffectsLayoutOverride(SetCommentAuthorCommandContext<SpreadsheetNote> context)
        {
            return false;
        }

        protected override void ExecuteOverride(SetCommentAuthorCommandContext<SpreadsheetNote> context)
        {
            context.Comment.SetAuthorInternal(context.NewAuthor);
        }

        protected override void PreserveStateBeforeExecute(SetCommentAuthorCommandContext<SpreadsheetNote> context)
        {
            context.OldAuthor = context.Comment.Author;
        }

        protected override void UndoOverride(SetCommentAuthorCommandContext<SpreadsheetNote> context)
        {
            context.Comment.SetAuthorInternal(context.OldAuthor);
        }
    }
}
