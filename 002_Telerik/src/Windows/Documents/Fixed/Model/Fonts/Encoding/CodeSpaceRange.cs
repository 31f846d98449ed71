/*
 * Codespace range whose ordering puts shorter codes first and only then compares by overlap, so
 * ranges of different byte lengths never match each other in a sorted search. Contains and
 * TryGetMatchingBytesCount test a code byte by byte against the start and end bytes.
 */
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal class CodeSpaceRange : CharCodeRange
    {
        public CodeSpaceRange(CharCode start, CharCode end) : base(start, end)
        {          
        }

        public override int CompareTo(CharCodeRange other)
        {
            if (this.Start.Size > other.Start.Size)
            {
                return 1;
            }

            if (this.Start.Size < other.Start.Size)
            {
                return -1;
            }

            return base.CompareTo(other);
        }

        /// <summary>
        /// A code of another length never belongs; otherwise every byte must lie between the
        /// corresponding start and end bytes.
        /// </summary>
        internal bool Contains(CharCode charCode)
        {
            if (charCode.Size != this.Start.Size)
            {
                return false;
            }

            bool result = false;
            int matchingBytesCount = 0;

            if (this.TryGetMatchingBytesCount(charCode, out matchingBytesCount))
            {
                result = matchingBytesCount == this.Start.Size;
            }

            return result;
        }

        /// <summary>
        /// Counts leading bytes that fall inside the per-byte bounds and stops at the first that
        /// doesn't; the result is true when at least the first byte matched. Example: range
        /// &lt;8140&gt;-&lt;9FFC&gt; and code &lt;8120&gt; match 0x81 but not 0x20, giving a count
        /// of 1.
        /// </summary>
        internal bool TryGetMatchingBytesCount(CharCode charCode, out int matchingBytesCount)
        {
            bool result = false;
            matchingBytesCount = 0;
            
            byte[] source = charCode.ToBytes();
            byte[] start = this.Start.ToBytes();
            byte[] end = this.End.ToBytes();

            int commonCount = global::System.Math.Min(source.Length, start.Length);
            for (int i = 0; i < commonCount; i++)
            {
                byte sourceByte = source[i];
                byte startByte = start[i];
                byte endByte = end[i];

                bool isWithinRange = startByte <= sourceByte && sourceByte <= endByte;
                if (!isWithinRange)
                {
                    break;
                }

                result = true;
                matchingBytesCount++;
            }

            return result;
        }
    }
}
