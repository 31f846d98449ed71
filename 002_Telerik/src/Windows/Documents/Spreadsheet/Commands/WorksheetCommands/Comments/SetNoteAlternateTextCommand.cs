/*
 * Sets a note's alternate text as an undoable step. The previous text is saved in the context
 * before execution and written back on undo. Alternate text is not treated as changing layout.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetNoteAlternateTextCommand : UndoableWorksheetCommandBase<SetNoteAlternateTextCommandContext>
    {
        protected override bool AffectsLayoutOverride(SetNoteAlternateTextCommandContext context)
        {
            return false;
        }

        protected override void ExecuteOverride(SetNoteAlternateTextCommandContext context)
        {
            context.Note.SetAlternateTextInternal(context.NewAlt);
        }

        protected override void PreserveStateBeforeExecute(SetNoteAlternateTextCommandContext context)
        {
            context.OldAlt = context.Note.AlternateText;
        }

        protected override void UndoOverride(SetNoteAlternateTextCommandContext context)
        {
            context.Note.SetAlternateTextInternal(context.OldAlt);
        }
    }
}
