/*
 * Marks a threaded comment as resolved or unresolved in an undoable step. The current flag is
 * saved into the context before execution, execute applies NewIsResolved, and undo writes the
 * saved flag back.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetIsResolvedCommand : UndoableWorksheetCommandBase<SetIsResolvedCommandContext>
    {
        /// <summary>
        /// The resolved state does not change layout, so this returns false.
        /// </summary>
        protected override bool AffectsLayoutOverride(SetIsResolvedCommandContext context)
        {
            return false;
        }

        protected override void ExecuteOverride(SetIsResolvedCommandContext context)
        {
            context.Comment.SetIsResolvedInternal(context.NewIsResolved);
        }

        protected override void PreserveStateBeforeExecute(SetIsResolvedCommandContext context)
        {
            context.OldIsResolved = context.Comment.IsResolved;
        }

        protected override void UndoOverride(SetIsResolvedCommandContext context)
        {
            context.Comment.SetIsResolvedInternal(context.OldIsResolved);
        }
    }
}
