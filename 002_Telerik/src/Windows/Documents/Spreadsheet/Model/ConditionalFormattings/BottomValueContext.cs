/*
 * Supplies BottomRule with the set of lowest numeric values for a rank. GetBottomByRank compares
 * rough costs to choose between a partial selection sort and a full OrderBy. It caches the
 * resulting set in sortedValues and its rank in cachedRank until a larger rank is asked for or
 * InvalidateCache clears both. PartialSort reorders the shared NumValues list in place, so after a
 * call the list is no longer in cell order.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class BottomValueContext : ValueContext
    {
        /// <summary>
        /// As a set it drops duplicates, so it can hold fewer members than the rank.
        /// </summary>
        private HashSet<double> sortedValues;
        private int? cachedRank;

        public BottomValueContext(IEnumerable<CellRange> cellRanges, Worksheet worksheet) 
            : base(cellRanges, worksheet)
        {
        }

        internal HashSet<double> GetBottomByRank(int rank) 
        {
            // Recomputes when nothing is cached or the cached rank is smaller; an equal rank
            // returns the cached set as it is.
            if (!this.cachedRank.HasValue || this.cachedRank < rank || this.sortedValues == null)
            {
                this.cachedRank = rank;
                int count = this.NumValues.Count;
                double logn = Math.Log(count);
                // Weighs about rank*count - rank(rank+1)/2 comparisons for the partial sort
                // against count*ln(count) for a full sort. With 100 values, rank 3 gives 294 <
                // 460.5 and takes PartialSort, while rank 10 gives 945 and takes OrderBy. With no
                // values, ln 0 is negative infinity and the product is NaN, so the test is false
                // and OrderBy returns an empty set.
                if (rank * count - (rank + 1) * (double)rank / 2.0 < logn * count)
                {
                    this.sortedValues = PartialSort(rank);
                }
                else
                {
                    this.sortedValues = new HashSet<double>(this.NumValues.OrderBy(i => i).Take(rank));
                }
            }
            else
            {
                if (this.cachedRank > rank)
                {
                    // A smaller rank takes the lowest values in order and leaves the cached set
                    // for the larger rank as it is.
                    return new HashSet<double>(this.NumValues.OrderBy(i => i).Take(rank));
                }
            }

            return this.sortedValues;
        }

        private HashSet<double> PartialSort(int rank)
        {
            // A selection sort stopped after rank passes: each pass scans from i to the end for
            // the minimum and swaps it into position i. It reads NumValues[i] for each i below
            // rank, so rank must not exceed the count. Because the test uses <=, the last of
            // several equal minimums is the one chosen.
            for (int i = 0; i < rank; i++)
            {
                var minValue = this.NumValues[i];
                int index = i;
                for (int j = i; j < this.NumValues.Count; j++)
                {
                    if (this.NumValues[j] <= minValue)
                    {
                        minValue = this.NumValues[j];
                        index = j;
                    }
                }

                double tempVal = this.NumValues[i];
                this.NumValues[i] = minValue;
                this.NumValues[index] = tempVal;
            }
            return new HashSet<double>(this.NumValues.Take(rank));
        }

        internal override void InvalidateCache()
        {
            base.InvalidateCache();
            // Both fields are cleared so the next GetBottomByRank recomputes against the refreshed
            // values.
            this.cachedRank = null;
            this.sortedValues = null;
        }
    }
}
