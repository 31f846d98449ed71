/*
 * Passes the target, the requested author and the previous author between the author commands for
 * comments, notes and replies. NewAuthor is fixed when the context is built. OldAuthor stays null
 * until a command's pre-execute step fills it in.
 */
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetCommentAuthorCommandContext<T> : WorksheetCommandContextBase
        where T : IFloatingComment
    {
        private readonly T comment;
        private string oldAuthor;
        private readonly string newAuthor;

        public SetCommentAuthorCommandContext(Worksheet worksheet, T comment, string newAuthor)
            : base(worksheet)
        {
            // A null comment is rejected here, so commands can read Comment without checking it; a
            // null newAuthor is accepted and stored as given.
            Guard.ThrowExceptionIfNull(comment, "comment");

            this.comment = comment;
            this.newAuthor = newAuthor;
        }

        public T Comment
        {
            get
            {
                return this.comment;
            }
        }

        /// <summary>
        /// This property is writable so that the command can record the current author just before
        /// it executes.
        /// </summary>
        public string OldAuthor
        {
            get
            {
                return this.oldAuthor;
            }
            set
            {
                this.oldAuthor = value;
            }
        }

        public string NewAuthor
        {
            get
            {
                return this.newAuthor;
            }
        }
    }
}
