/*
 * Sets or clears the creation date of a comment reply as an undoable step, reusing the generic
 * creation-date context with the reply type. The current nullable date is saved before execution,
 * execute applies NewCreationDate, and undo writes the saved value back.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetCommentReplyCreationDateCommand : UndoableWorksheetCommandBase<SetCreationDateCommandContext<SpreadsheetCommentReply>>
    {
        /// <summary>
        /// A reply's creation date does not change layout, so this returns false.
        /// </summary>
        protected override bool AffectsLayoutOverride(SetCreationDateCommandContext<SpreadsheetCommentReply> context)
        {
            return false;
        }

        protected override void ExecuteOverride(SetCreationDateCommandContext<SpreadsheetCommentReply> context)
        {
            context.Comment.SetCreationDateInternal(context.NewCreationDate);
        }

        protected override void PreserveStateBeforeExecute(SetCreationDateCommandContext<SpreadsheetCommentReply> context)
        {
            context.OldCreationDate = context.Comment.CreationDate;
        }

        protected override void UndoOverride(SetCreationDateCommandContext<SpreadsheetCommentReply> context)
        {
            context.Comment.SetCreationDateInternal(context.OldCreationDate);
        }
    }
}
