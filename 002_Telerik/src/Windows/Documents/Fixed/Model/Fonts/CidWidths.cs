/*
 * Keeps CidWidthsRange<T> entries in a list in the order they are added. Add appends to the end,
 * and both enumerators walk the same list, so callers can fill the collection and then read it
 * back with foreach.
 */
using System.Collections;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    internal class CidWidths<T> : IEnumerable, IEnumerable<CidWidthsRange<T>>
    {
        private readonly List<CidWidthsRange<T>> ranges;

        public CidWidths()
        {
            this.ranges = new List<CidWidthsRange<T>>();
        }

        public void Add(CidWidthsRange<T> range)
        {
            this.ranges.Add(range);
        }

        public IEnumerator<CidWidthsRange<T>> GetEnumerator()
        {
            foreach (CidWidthsRange<T> range in ranges)
            {
                yield return range;
            }
        }

        /// <summary>
        /// The non-generic enumerator yields the same ranges in the same order as the generic one,
        /// so untyped callers see identical content.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (CidWidthsRange<T> range in ranges)
            {
                yield return range;
            }
        }
    }
}
