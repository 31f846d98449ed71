/*
 * Sets or clears the creation date of a threaded comment as an undoable step. Before execution the
 * current date, which may be null, is saved in the context. Execute applies NewCreationDate and
 * undo applies the saved value again, so a comment that had no date goes back to having none.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetCommentCreationDateCommand : UndoableWorksheetCommandBase<SetCreationDateCommandContext<SpreadsheetComment>>
    {
        /// <summary>
        /// A creation date does not change layout, so this returns false.
        /// </summary>
        protected override bool AffectsLayoutOverride(SetCreationDateCommandContext<SpreadsheetComment> context)
        {
            return false;
        }

        protected override void ExecuteOverride(SetCreationDateCommandContext<SpreadsheetComment> context)
        {
            context.Comment.SetCreationDateInternal(context.NewCreationDate);
        }

        protected override void PreserveStateBeforeExecute(SetCreationDateCommandContext<SpreadsheetComment> context)
        {
            context.OldCreationDate = context.Comment.CreationDate;
        }

        protected override void UndoOverride(SetCreationDateCommandContext<SpreadsheetComment> context)
        {
            context.Comment.SetCreationDateInternal(context.OldCreationDate);
        }
    }
}
