/*
 * Wraps a List of conditional formattings, forwarding each ICollection member to it and adding
 * read-only indexed access. Insertion order is kept, so the indexer reflects the order of Add
 * calls. The list does not check for null or duplicate entries, and Contains and Remove rely on
 * the list's equality test.
 */
using System.Collections;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    internal class ConditionalFormattingsInternal : ICollection<ConditionalFormatting>
    {
        private readonly List<ConditionalFormatting> conditionalFormattings = new List<ConditionalFormatting>();

        public int Count
        {
            get
            {
                return this.conditionalFormattings.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// No null or duplicate check; the item goes to the end, which fixes its index.
        /// </summary>
        public void Add(ConditionalFormatting item)
        {
            this.conditionalFormattings.Add(item);
        }

        public void Clear()
        {
            this.conditionalFormattings.Clear();
        }

        public bool Contains(ConditionalFormatting item)
        {
            return this.conditionalFormattings.Contains(item);
        }

        public void CopyTo(ConditionalFormatting[] array, int arrayIndex)
        {
            this.conditionalFormattings.CopyTo(array, arrayIndex);
        }

        public IEnumerator<ConditionalFormatting> GetEnumerator()
        {
            return this.conditionalFormattings.GetEnumerator();
        }

        /// <summary>
        /// Only the first equal entry is removed; false comes back when none is found.
        /// </summary>
        public bool Remove(ConditionalFormatting item)
        {
            return this.conditionalFormattings.Remove(item);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.conditionalFormattings.GetEnumerator();
        }

        /// <summary>
        /// No setter; an index outside 0 to Count-1 makes the inner list throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ConditionalFormatting this[int index] { get { return this.conditionalFormattings[index]; } }
    }
}
