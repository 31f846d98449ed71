/*
 * Replaces a reply's text as an undoable step. The shared text context types its target as
 * ITextObject. The old text is read through that interface, while writes cast the target to
 * SpreadsheetCommentReply to reach its internal setter.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetCommentReplyTextCommand : UndoableWorksheetCommandBase<SetTextObjectCommandContext>
    {
        /// <summary>
        /// Reports a layout impact, unlike the author and date commands.
        /// </summary>
        protected override bool AffectsLayoutOverride(SetTextObjectCommandContext context)
        {
            return true;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the context holds any other kind of text object.
        /// </summary>
        protected override void ExecuteOverride(SetTextObjectCommandContext context)
        {
            ((SpreadsheetCommentReply)context.Comment).SetTextInternal(context.NewText);
        }

        protected override void PreserveStateBeforeExecute(SetTextObjectCommandContext context)
        {
            context.OldText = context.Comment.Text;
        }

        protected override void UndoOverride(SetTextObjectCommandContext context)
        {
            ((SpreadsheetCommentReply)context.Comment).SetTextInternal(context.OldText);
        }
    }
}
