/*
 * Replaces a note's text as an undoable step. The old text is read through ITextObject and the new
 * text is written by casting to SpreadsheetNote. The saved text is written back on undo.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetNoteTextCommand : UndoableWorksheetCommandBase<SetTextObjectCommandContext>
    {
        protected override bool AffectsLayoutOverride(SetTextObjectCommandContext context)
        {
            return true;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the context holds a comment or a reply instead
        /// of a note.
        /// </summary>
        protected override void ExecuteOverride(SetTextObjectCommandContext context)
        {
            ((SpreadsheetNote)context.Comment).SetTextInternal(context.NewText);
        }

        protected override void PreserveStateBeforeExecute(SetTextObjectCommandContext context)
        {
            context.OldText = context.Comment.Text;
        }

        protected override void UndoOverride(SetTextObjectCommandContext context)
        {
            ((SpreadsheetNote)context.Comment).SetTextInternal(context.OldText);
        }
    }
}
