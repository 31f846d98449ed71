/*
 * Pairs a cell range with the conditional formattings that apply to it; both setters are internal,
 * so only this assembly fills them.
 */
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    public class ConditionalFormattingRange
    {
        public CellRange CellRange { get; internal set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Formattings")]
        public IEnumerable<ConditionalFormatting> Formattings { get; internal set; }
    }
}
