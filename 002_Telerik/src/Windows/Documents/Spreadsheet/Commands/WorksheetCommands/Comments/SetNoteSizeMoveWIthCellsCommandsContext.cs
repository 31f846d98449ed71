/*
 * One context serves two note commands. It holds the new and old values of both the
 * move-with-cells and size-with-cells flags, and each command uses only its own pair. The new
 * values are fixed in the constructor, and the old ones are filled in by whichever command runs.
 * In a context used by one command, the other command's old flag stays false.
 */
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetNoteSizeMoveWIthCellsCommandsContext : WorksheetCommandContextBase
    {
        private readonly SpreadsheetNote note;
        private readonly bool newSizeWithCells;
        private readonly bool newMoveWithCells;

        private bool oldSizeWithCells;
        private bool oldMoveWithCells;

        /// <summary>
        /// Arguments come move first and then size, the reverse of the field order, so swapping
        /// them at a call site sets each flag to the other's intended value without any error.
        /// </summary>
        public SetNoteSizeMoveWIthCellsCommandsContext( Worksheet worksheet, SpreadsheetNote note, bool newMoveWithCells, bool newSizeWithCells )
            : base( worksheet )
        {
            // A null note throws here, so both commands can read Note without checking it.
            Guard.ThrowExceptionIfNull( note, "note" );

            this.note = note;
            this.newSizeWithCells = newSizeWithCells;
            this.newMoveWithCells = newMoveWithCells;
        }

        public SpreadsheetNote Note
        {
            get
            {
                return this.note;
            }
        }

        public bool NewSizeWithCells
        {
            get
            {
                return this.newSizeWithCells;
            }
        }

        /// <summary>
        /// Writable because the size command records the note's current flag here just before it
        /// applies the new one.
        /// </summary>
        public bool OldSizeWithCells
        {
            get
            {
                return this.oldSizeWithCells;
            }
            set
            {
                this.oldSizeWithCells = value;
            }
        }

        public bool NewMoveWithCells
        {
            get
            {
                return this.newMoveWithCells;
            }
        }

        /// <summary>
        /// Writable because the move command records the note's current flag here just before it
        /// applies the new one.
        /// </summary>
        public bool OldMoveWithCells
        {
            get
            {
                return this.oldMoveWithCells;
            }
            set
            {
                this.oldMoveWithCells = value;
            }
        }
    }
}
