/*
 * Holds the note, the requested alternate text and the text captured before the change. The note
 * is checked for null when the context is built, while newAlt may be null and is stored as given.
 * OldAlt is writable so the command can fill it in just before executing, and undo depends on that
 * value.
 */
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetNoteAlternateTextCommandContext : WorksheetCommandContextBase
    {
        private readonly SpreadsheetNote note;
        private string oldAlt;
        private readonly string newAlt;

        public SetNoteAlternateTextCommandContext( Worksheet worksheet, SpreadsheetNote note, string newAlt )
            : base( worksheet )
        {
            // A null note throws here, so the command can read Note.AlternateText without
            // checking.
            Guard.ThrowExceptionIfNull( note, "note" );

            this.note = note;
            this.newAlt = newAlt;
        }

        public SpreadsheetNote Note
        {
            get
            {
                return this.note;
            }
        }

        public string OldAlt
        {
            get
            {
                return this.oldAlt;
            }
            set
            {
                this.oldAlt = value;
            }
        }

        public string NewAlt
        {
            get
            {
                return this.newAlt;
            }
        }
    }
}
