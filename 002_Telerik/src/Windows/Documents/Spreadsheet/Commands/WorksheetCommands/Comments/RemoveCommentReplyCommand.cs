/*
 * Removes one reply from a threaded comment as an undoable worksheet step and puts it back on
 * undo. Both directions change the parent's reply list through its internal remove and add
 * methods. Each then refreshes the parent's fallback note text, so the note built from the thread
 * keeps matching its replies.
 */
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class RemoveCommentReplyCommand : UndoableWorksheetCommandBase<AddRemoveCommentReplyCommandContext>
    {
        /// <summary>
        /// Reports a layout impact for both the removal and its undo.
        /// </summary>
        protected override bool AffectsLayoutOverride(AddRemoveCommentReplyCommandContext context)
        {
            return true;
        }

        protected override void ExecuteOverride(AddRemoveCommentReplyCommandContext context)
        {
            context.ParentComment.Replies.RemoveInternal(context.Reply);
            context.ParentComment.UpdateFallbackNoteText();
        }

        /// <summary>
        /// Nothing needs saving here, because the context already holds both the parent and the
        /// reply, and that is all undo needs to add the reply back.
        /// </summary>
        protected override void PreserveStateBeforeExecute(AddRemoveCommentReplyCommandContext context)
        {
        }

        protected override void UndoOverride(AddRemoveCommentReplyCommandContext context)
        {
            context.ParentComment.Replies.AddInternal(context.Reply);
            context.ParentComment.UpdateFallbackNoteText();
        }

        /// <summary>
        /// The command can run only while the reply is still in the parent's list, so running it a
        /// second time with the same context is refused.
        /// </summary>
        protected override bool CanExecuteOverride(AddRemoveCommentReplyCommandContext context )
        {
            return context.ParentComment.Replies.Contains(context.Reply);
        }
    }
}
