using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    /// <summary>
    /// Represents collection of <see cref="ConditionalFormatting"/> items, which can be accessed individually.
    /// Also the collection maintains information about the priority in which conditional formatting are processed.
    /// </summary>
    internal class ConditionalFormattingKeyedCollection : IEnumerable<ConditionalFormatting>
    {
        int indexCounter = 0;
        List<ConditionalFormatting> internalList = new List<ConditionalFormatting>(100);
        Dictionary<ConditionalFormatting, int> reversalIndex = new Dictionary<ConditionalFormatting, int>(100);

        public ConditionalFormattingKeyedCollection()
        {
            this.PriorityIndex = 1;
        }

        /// <summary>
        /// Copies the list and the index map. The formatting objects themselves are shared with the
        /// source.
        /// </summary>
        public ConditionalFormattingKeyedCollection(ConditionalFormattingKeyedCollection source)
        {
            this.internalList = new List<ConditionalFormatting>(source.internalList);
            this.reversalIndex = new Dictionary<ConditionalFormatting, int>(source.reversalIndex);
            this.indexCounter = source.indexCounter;
            this.PriorityIndex = source.PriorityIndex;
        }
        /// <summary>
        /// Skips the null slots left by Remove.
        /// </summary>
        public IEnumerator<ConditionalFormatting> GetEnumerator()
        {
            return this.internalList.Where(p => p != null).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Ensures the existence of <see cref="ConditionalFormatting"/> item and returns its index in the collection.
        /// Also this method will update the priority information of the <see cref="ConditionalFormattingRule"/>, contained in the <see cref="ConditionalFormatting"/> object.
        /// </summary>
        /// <param name="formatting">The <see cref="ConditionalFormatting"/> item which will be checked for existence in the collection.</param>
        /// <returns>The index of the <see cref="ConditionalFormatting"/> in the collection.</returns>
        public int EnsureFormatting(ConditionalFormatting formatting)
        {
            int result;
            // An item already present keeps its index and its priority.
            if (!this.reversalIndex.TryGetValue(formatting, out result))
            {
                // The index comes from the counter, so slots freed by Remove are not reused.
                result = this.indexCounter++;
                this.reversalIndex.Add(formatting, result);
                this.internalList.Insert(result, formatting);

                // Priority 0 means unassigned. In a new collection PriorityIndex starts at 1, so
                // the first two such items get 1 and 2, and PriorityIndex becomes 3.
                if (formatting.Rule.Priority == 0)
                    formatting.Rule.Priority = PriorityIndex++;
            }

            return result;
        }

        /// <summary>
        /// Gets the priority index. The priority index represents the priority, in which the rules
        /// in the collection are processed. The smaller priority number is, the high priority in represents.
        /// </summary>
        public int PriorityIndex { get; internal set; }

        /// <summary>
        /// Removes <see cref="ConditionalFormatting"/> item from the collection.
        /// </summary>
        /// <param name="formatting">The <see cref="ConditionalFormatting"/> to remove.</param>
        /// <returns>The index of the removed <see cref="ConditionalFormatting"/> item in the collection.</returns>
        public int Remove(ConditionalFormatting formatting)
        {
            if (!this.reversalIndex.ContainsKey(formatting))
            {
                return -1;
            }

            int index = this.reversalIndex[formatting];
            this.reversalIndex.Remove(formatting);
            // The slot is set to null instead of being removed, so the indices of the remaining
            // items do not shift.
            this.internalList[index] = null;

            return index;
        }

        /// <summary>
        /// Gets the <see cref="ConditionalFormatting"/> index in the collection.
        /// </summary>
        /// <param name="formatting">The <see cref="ConditionalFormatting"/> item.</param>
        /// <returns>The index of the <see cref="ConditionalFormatting"/> item in the collection.</returns>
        public int GetConditionalFormattingIndex(ConditionalFormatting formatting)
        {
            // An unknown item yields 0, the default int, which is also the index of the first
            // item.
            int result;
            this.reversalIndex.TryGetValue(formatting, out result);
            return result;
        }

        /// <summary>
        /// Gets the <see cref="ConditionalFormatting"/> item form collection give a specific index.
        /// Returns null if the index is invalid.
        /// </summary>
        /// <param name="index">The index of the <see cref="ConditionalFormatting"/> item to get.</param>
        /// <returns>The <see cref="ConditionalFormatting"/> item in the given index or null if the index is invalid.</returns>
        public ConditionalFormatting GetConditionalFormattingFromIndex(int index)
        {
            // A removed item's slot is still in range and also returns null.
            if (index >= 0 && index < this.internalList.Count)
            {
                return this.internalList[index];
            }
            return null;
        }

        internal void CopyFrom(ConditionalFormattingKeyedCollection source, Worksheet targetWorksheet, CellIndex targetOffset)
        {
            for (int i = 0; i < source.internalList.Count; i++)
            {
                var cf = source.internalList[i];

                if (cf == null)
                {
                    continue;
                }

                // Each copy gets a new index in this collection. A copied rule keeps its priority
                // unless that priority is 0.
                var copiedCF = cf.Copy(targetWorksheet, targetOffset);

                this.EnsureFormatting(copiedCF);
            }
        }
    }
}
