/*
 * Averages the numeric values gathered by the base ValueContext and keeps the mean in
 * cachedAverage, so repeated reads make one pass. InvalidateCache must clear it together with the
 * base cache whenever the values change.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    internal class AverageValueContext : ValueContext
    {
        private double? cachedAverage;

        public AverageValueContext(IEnumerable<CellRange> cellRanges, Worksheet worksheet)
            :base(cellRanges, worksheet)
        {

        }

        public double CachedAverage
        {
            get
            {
                if (this.cachedAverage == null)
                {
                    // Enumerable.Average throws InvalidOperationException when NumValues is empty.
                    this.cachedAverage = this.NumValues.Average();
                }

                return (double)this.cachedAverage;
            }
        }

        internal override void InvalidateCache()
        {
            base.InvalidateCache();
            this.cachedAverage = null;
        }
    }
}
