/*
 * Used by the comment and reply creation-date commands and limited to threaded comment types. Both
 * dates are nullable, so null is a valid new value and a valid saved one. OldCreationDate stays
 * null until the pre-execute step copies the current date in, so before that step a null cannot
 * tell "no date" apart from "not yet recorded".
 */
using System;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetCreationDateCommandContext<T> : WorksheetCommandContextBase
        where T : IThreadedComment
    {
        private readonly T comment;
        private DateTime? oldCreationDate;
        private DateTime? newCreationDate;

        public SetCreationDateCommandContext(Worksheet worksheet, T comment, DateTime? newCreationDate)
            : base(worksheet)
        {
            // A null comment is rejected; a null newCreationDate is allowed and clears the date
            // when the command runs.
            Guard.ThrowExceptionIfNull(comment, "comment");

            this.comment = comment;
            this.newCreationDate = newCreationDate;
        }

        public T Comment
        {
            get
            {
                return this.comment;
            }
        }

        public DateTime? OldCreationDate
        {
            get
            {
                return this.oldCreationDate;
            }
            set
            {
                this.oldCreationDate = value;
            }
        }

        /// <summary>
        /// This new value has a public setter, so the date applied on execute can still be changed
        /// after construction and before the command runs.
        /// </summary>
        public DateTime? NewCreationDate
        {
            get
            {
                return this.newCreationDate;
            }
            set
            {
                this.newCreationDate = value;
            }
        }
    }
}
