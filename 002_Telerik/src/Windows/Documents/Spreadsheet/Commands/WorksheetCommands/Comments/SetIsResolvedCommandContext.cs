/*
 * Stores the comment, the requested resolved flag and the flag captured before the change.
 * NewIsResolved has only a private setter and is assigned through its field in the constructor, so
 * it is fixed once the context is built.
 */
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetIsResolvedCommandContext : WorksheetCommandContextBase
    {
        private readonly SpreadsheetComment comment;
        private bool newIsResolved;
        private bool oldIsResolved;

        public SetIsResolvedCommandContext(Worksheet worksheet, SpreadsheetComment comment, bool newIsResolved)
            : base(worksheet)
        {
            this.comment = comment;
            this.newIsResolved = newIsResolved;
        }

        public SpreadsheetComment Comment
        {
            get
            {
                return this.comment;
            }
        }

        public bool NewIsResolved
        {
            get
            {
                return this.newIsResolved;
            }
            private set
            {
                this.newIsResolved = value;
            }
        }

        /// <summary>
        /// Holds false until the command's pre-execute step records the comment's actual flag, and
        /// undo restores whatever value is stored here.
        /// </summary>
        public bool OldIsResolved
        {
            get
            {
                return this.oldIsResolved;
            }
            set
            {
                this.oldIsResolved = value;
            }
        }
    }
}
