/*
 * Shows or hides a note as an undoable step. The current visibility is stored before execution,
 * execute applies NewIsVisible, and undo restores the stored value. Unlike the note's author and
 * alternate-text commands, this one reports a layout impact.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetNoteIsVisibleCommand : UndoableWorksheetCommandBase<SetNoteIsVisibleCommandContext>
    {
        protected override bool AffectsLayoutOverride(SetNoteIsVisibleCommandContext context)
        {
            return true;
        }

        protected override void ExecuteOverride(SetNoteIsVisibleCommandContext context)
        {
            context.Note.SetIsVisibleInternal( context.NewIsVisible );
        }

        protected override void PreserveStateBeforeExecute(SetNoteIsVisibleCommandContext context)
        {
            context.OldIsVisible = context.Note.IsVisible;
        }

        protected override void UndoOverride(SetNoteIsVisibleCommandContext context)
        {
            context.Note.SetIsVisibleInternal( context.OldIsVisible );
        }
    }
}
