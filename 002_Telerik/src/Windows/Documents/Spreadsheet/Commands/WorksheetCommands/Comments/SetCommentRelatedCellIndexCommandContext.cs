/*
 * Holds the floating comment or note being moved, the target cell index fixed at construction, and
 * the previous index that a command records before it changes the anchor. The comment and note
 * re-anchoring commands both use this context.
 */
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    class SetCommentRelatedCellIndexCommandContext<T> : WorksheetCommandContextBase
        where T : IFloatingComment
    {
        private readonly T comment;
        private readonly CellIndex newCellIndex;
        private CellIndex oldCellIndex;

        /// <summary>
        /// The shape argument becomes Comment, and NewCellIndex stays fixed for the whole life of
        /// the context.
        /// </summary>
        public SetCommentRelatedCellIndexCommandContext(Worksheet worksheet, T shape, CellIndex newCellIndex )
            : base( worksheet )
        {
            this.comment = shape;
            this.newCellIndex = newCellIndex;
        }

        public T Comment
        {
            get
            {
                return this.comment;
            }
        }

        public CellIndex NewCellIndex
        {
            get
            {
                return this.newCellIndex;
            }
        }

        /// <summary>
        /// A command sets this before it changes the anchor, and undo reads it back to restore the
        /// original cell.
        /// </summary>
        public CellIndex OldCellIndex
        {
            get
            {
                return this.oldCellIndex;
            }
            set
            {
                this.oldCellIndex = value;
            }
        }
    }
}
