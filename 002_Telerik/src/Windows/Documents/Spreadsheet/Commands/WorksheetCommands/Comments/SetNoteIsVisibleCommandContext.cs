/*
 * Carries the note, the requested visibility fixed at construction, and the visibility recorded
 * before the change. A null note throws in the constructor.
 */
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetNoteIsVisibleCommandContext  : WorksheetCommandContextBase
    {
        private readonly SpreadsheetNote note;
        private readonly bool newIsVisible;
        private bool oldIsVisible;

        public SetNoteIsVisibleCommandContext( Worksheet worksheet, SpreadsheetNote note, bool newIsVisible )
            : base( worksheet )
        {
            Guard.ThrowExceptionIfNull( note, "note" );

            this.note = note;
            this.newIsVisible = newIsVisible;
        }

        public SpreadsheetNote Note
        {
            get
            {
                return this.note;
            }
        }

        public bool NewIsVisible
        {
            get
            {
                return this.newIsVisible;
            }
        }

        /// <summary>
        /// Holds the bool default of false until the command's pre-execute step copies in the
        /// note's actual visibility, which undo then restores.
        /// </summary>
        public bool OldIsVisible
        {
            get
            {
                return this.oldIsVisible;
            }
            set
            {
                this.oldIsVisible = value;
            }
        }
    }
}
