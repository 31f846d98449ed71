/*
 * Base for ranges of character codes, ordered so that any two overlapping ranges compare equal; a
 * one-code range then compares equal to the range that holds it, which lets sorted searches find
 * the containing range.
 */
using System;
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal abstract class CharCodeRange : IComparable<CharCodeRange>, IComparable
    {
        private readonly CharCode start;
        private readonly CharCode end;

        public CharCodeRange(CharCode start, CharCode end)
        {
            this.start = start;
            this.end = end;
        }

        public CharCode Start
        {
            get { return this.start; }
        }

        public CharCode End
        {
            get { return this.end; }
        }

        public virtual int CompareTo(CharCodeRange other)
        {
            int result;

            // Example: [10,20] against [15,15] is neither wholly above nor wholly below, so the
            // result is 0.
            if (this.Start.Code > other.End.Code)
            {
                result = 1;
            }
            else if (this.End.Code < other.Start.Code)
            {
                result = -1;
            }
            else
            {
                result = 0;
            }

            return result;
        }

        public int CompareTo(object obj)
        {
            // Objects that aren't CidCharCodeRange, null included, sort after this range.
            CidCharCodeRange range = obj as CidCharCodeRange;
            if (range == null)
            {
                return 1;
            }

            return this.CompareTo(range);
        }
    }
}
