/*
 * Ordered list of Differences ranges, each begun at a start character code, that answers which
 * range lists a given glyph name. AddDifferencesRange appends a range and returns it, and
 * TryGetGlyphId searches the ranges in the order they were added.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal class DifferencesRanges : IEnumerable<DifferencesRange>
    {
        readonly List<DifferencesRange> ranges;

        public DifferencesRanges()
        {
            this.ranges = new List<DifferencesRange>();
        }
        public int Count
        {
            get { return this.ranges.Count;}
        }

        public DifferencesRange this[int index]
        {
            get { return this.ranges[index]; }
        }

        /// <summary>
        /// Returns the range it appended; ranges keep the order in which they are added.
        /// </summary>
        public DifferencesRange AddDifferencesRange(byte startCharCode)
        {
            DifferencesRange result = new DifferencesRange(startCharCode);
            this.ranges.Add(result);
            return result;
        }

        /// <summary>
        /// The first range whose Differences contain the name wins, even when a later range lists
        /// it too; the out value is what that range's GetCharCode gives for the name, and 0 when no
        /// range lists it.
        /// </summary>
        public bool TryGetGlyphId(string name, out ushort glyphId)
        {
            glyphId = 0;

            DifferencesRange range = this.GetRangeContainingName(name);
            if (range == null)
            {
                return false;
            }
            
            glyphId = range.GetCharCode(name);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            return this.ranges.GetEnumerator();
        }

        IEnumerator<DifferencesRange> IEnumerable<DifferencesRange>.GetEnumerator()
        {
            return this.ranges.GetEnumerator();
        }

        /// <summary>
        /// Combines the object's identity hash with the count and the list's hash, multiplying by
        /// 23 in an unchecked block so overflow wraps instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            unchecked
            {
                hashCode = (hashCode * 23) + this.Count.GetHashCode();
                hashCode = (hashCode * 23) + this.ranges.GetHashCode();
            }
            return hashCode;
        }

        public override bool Equals(object obj)
        {
            DifferencesRanges equalObj = obj as DifferencesRanges;

            if (equalObj == null)
            {
                return false;
            }

            // List<T> doesn't override Equals, so the two lists compare by reference.
            bool result = this.Count.Equals(equalObj.Count) &&
                            this.ranges.Equals(equalObj.ranges);

            return result;
        }

        static bool IsWithinRange(string name, DifferencesRange range)
        {
            return range.Differences.Contains(name);
        }

        DifferencesRange GetRangeContainingName(string name)
        {
            for (int i = 0; i < this.ranges.Count; i++)
            {
                DifferencesRange range = this.ranges[i];
                if (IsWithinRange(name, range))
                {
                    return range;
                }
            }

            return null;
        }
    }
}
