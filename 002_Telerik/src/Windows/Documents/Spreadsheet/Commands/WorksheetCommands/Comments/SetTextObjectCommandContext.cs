/*
 * Shared text context for the comment, reply and note text commands. It types the target as
 * ITextObject so one class serves all three, and each command casts the target back to its
 * concrete type when writing. The newAlt argument becomes NewText, and OldText is filled in before
 * execution.
 */
using Telerik.Documents.Common.Model;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetTextObjectCommandContext : WorksheetCommandContextBase
    {
        private readonly ITextObject comment;
        private string oldText;
        private readonly string newText;

        public SetTextObjectCommandContext(Worksheet worksheet, ITextObject comment, string newAlt)
            : base(worksheet)
        {
            // A null target throws here, so commands can read Comment.Text without checking.
            Guard.ThrowExceptionIfNull(comment, "comment");

            this.comment = comment;
            this.newText = newAlt;
        }

        public ITextObject Comment
        {
            get
            {
                return this.comment;
            }
        }

        /// <summary>
        /// Writable so the command can save the current text just before replacing it; undo writes
        /// this value back.
        /// </summary>
        public string OldText
        {
            get
            {
                return this.oldText;
            }
            set
            {
                this.oldText = value;
            }
        }

        public string NewText
        {
            get
            {
                return this.newText;
            }
        }
    }
}
