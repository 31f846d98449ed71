/*
 * Accumulates extra offsets keyed by character index, lets entries be removed by position, and
 * sums all offsets into a total width increase.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Documents.Fixed.Model.Text
{
    internal class SpaceAdjustmentsCollection : IEnumerable<KeyValuePair<int, double>>
    {
        private readonly Dictionary<int, double> indexToOffset = new Dictionary<int, double>();

        public SpaceAdjustmentsCollection()
        {
        }

        /// <summary>
        /// Copies the other instance's entries into a new dictionary, so later changes to either
        /// collection leave the other untouched.
        /// </summary>
        public SpaceAdjustmentsCollection(SpaceAdjustmentsCollection other)
        {
            this.indexToOffset = new Dictionary<int, double>(other.indexToOffset);
        }

        /// <summary>
        /// Repeated adds to one index accumulate: Add(3, 1.5) followed by Add(3, -0.5) leaves 1.0
        /// stored at index 3.
        /// </summary>
        public void Add(int index, double offset)
        {
            if (!this.indexToOffset.ContainsKey(index))
            {
                this.indexToOffset.Add(index, 0);
            }

            this.indexToOffset[index] += offset;
        }

        /// <summary>
        /// The argument is a position in enumeration order, not a character index key; ElementAt
        /// throws when it is at or beyond Count.
        /// </summary>
        public void RemoveAt(int index)
        {
            KeyValuePair<int, double> itemAt = this.indexToOffset.ElementAt(index);
            this.indexToOffset.Remove(itemAt.Key);
        }

        public IEnumerator<KeyValuePair<int, double>> GetEnumerator()
        {
            return this.indexToOffset.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void Clear()
        {
            this.indexToOffset.Clear();
        }

        public int Count
        {
            get
            {
                return this.indexToOffset.Count;
            }
        }

        /// <summary>
        /// Returns 0 when empty; offsets of 1.0 and 2.5 at two indexes give 3.5.
        /// </summary>
        public double GetTotalWidthIncrease()
        {
            return this.indexToOffset.Sum(pair => pair.Value);
        }
    }
}
