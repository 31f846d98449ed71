/*
 * Decodes PDF string bytes through a CMap table. BuildCharCodes splits the bytes into character
 * codes using the table's codespace ranges, and each code is then looked up for Unicode text with
 * TryGetUnicode or for a CID with TryGetCidCode. Every lookup tries the table's exact mappings
 * first and falls back to a search of its sorted ranges, where a one-code probe range matches the
 * range that overlaps it. The class only reads the table it is given.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal class EmbeddedCMapEncoding : IEmbeddedCmapEncoding
    {
        readonly ICMapTable cMapTable;

        internal EmbeddedCMapEncoding(ICMapTable cMapTable)
        {
            this.cMapTable = cMapTable;
        }

        public ICMapTable CMapTable
        {
            get { return this.cMapTable; }
        }

        public EncodingType EncodingType
        {
            get { return EncodingType.Embedded; }
        }

        public bool TryGetUnicode(CharCode code, out string unicode)
        {
            Guard.ThrowExceptionIfNull(code, "code");

            // Exact code-to-text mappings take priority over range mappings.
            if (!this.cMapTable.CharCodeToUnicodeMappings.TryGetValue(code, out unicode))
            {
                return this.TryGetUnicodeFromRange(code, out unicode);
            }

            return true;
        }

        /// <summary>
        /// Search order is exact CID mappings, then CID ranges, then exact not-defined mappings,
        /// then not-defined ranges; the first hit ends the search.
        /// </summary>
        public bool TryGetCidCode(CharCode code, out int cid)
        {
            Guard.ThrowExceptionIfNull(code, "code");

            if (!this.TryGetCid(code, out cid))
            {
                return this.TryGetNotDefCid(code, out cid);
            }

            return true;
        }

        public IList<CharCode> BuildCharCodes(PdfString s)
        {
            // The empty check comes before the Max call, which throws on an empty sequence.
            Guard.ThrowExceptionIfTrue(
                this.CMapTable.CodeSpaceRanges.Count == 0,
                "Empty CodeSpaceRanges collection.");

            int i = 0;
            int maxCodeSpaceBytesCount = this.CMapTable.CodeSpaceRanges.Keys.Select(r => r.Start.Size).Max();
            List<CharCode> charCodes = new List<CharCode>();

            // Each pass takes the shortest byte prefix that is a valid code, up to the longest
            // codespace length. With codespaces <00>-<80> and <8140>-<9FFC>, the bytes 41 81 42
            // give <41> and then <8142>.
            while (i < s.Value.Length)
            {
                byte[] charCodeBytes;
                // When no prefix is valid and the tried prefix is longer than one byte,
                // GetValidBytesCount picks the length instead; for bytes 81 20 under the same
                // codespaces it gives 1, so <81> and <20> become separate codes. A failed single
                // byte is kept as a one-byte code.
                if (!this.TryGetValidBytesSubset(s, i, maxCodeSpaceBytesCount, out charCodeBytes) && charCodeBytes.Length > 1)
                {
                    int validBytes = this.GetValidBytesCount(new CharCode(charCodeBytes));
                    charCodeBytes = new byte[validBytes];
                    Array.Copy(s.Value, i, charCodeBytes, 0, validBytes);
                }

                CharCode charCode = new CharCode(charCodeBytes);
                i += charCodeBytes.Length;
                charCodes.Add(charCode);
            }

            return charCodes;
        }

        private bool TryGetValidBytesSubset(PdfString s, int index, int maxCodeSpaceBytesCount, out byte[] currentSubset)
        {
            bool result = false;

            int size = 1;
            currentSubset = new byte[size];
            // The first byte is copied before the loop, so a prefix that would run past the
            // string's end still leaves the last built subset in the out value.
            Array.Copy(s.Value, index, currentSubset, 0, size);

            while (index + size <= s.Value.Length)
            {
                if (size > maxCodeSpaceBytesCount)
                {
                    break;
                }

                if (size > 1)
                {
                    currentSubset = new byte[size];
                    Array.Copy(s.Value, index, currentSubset, 0, size);
                }

                if (this.IsValid(new CharCode(currentSubset)))
                {
                    result = true;
                    break;
                }

                size++;
            }

            return result;
        }

        private bool IsValid(CharCode charCode)
        {
            bool result = false;

            // The sorted search only finds a range of the same length whose numeric span overlaps
            // the code. Contains then checks each byte, because <81FD> lies numerically inside
            // <8140>-<9FFC> yet its second byte is above 0xFC.
            CodeSpaceRange dummyCharCodeRange = new CodeSpaceRange(charCode, charCode);
            CodeSpaceRange matchedCodeSpaceRange;
            if (this.TryGetMatchingCidRange(dummyCharCodeRange, this.cMapTable.CodeSpaceRanges, out matchedCodeSpaceRange))
            {
                result = matchedCodeSpaceRange.Contains(charCode);
            }

            return result;
        }

        /// <summary>
        /// Returns the longest leading-byte match over all codespace ranges; with no match at all
        /// it falls back to the shortest codespace length, or to the code's own length if that is
        /// shorter.
        /// </summary>
        private int GetValidBytesCount(CharCode charCode)
        {
            int result = charCode.Size;
            int maximalMatchingCount = 0;
            bool hasMatchingCodespaceRange = false;
            for (int i = 0; i < this.cMapTable.CodeSpaceRanges.Keys.Count; ++i)
            {
                CodeSpaceRange range = this.cMapTable.CodeSpaceRanges.Keys[i];

                int minimalBytesCount = range.Start.Size;
                if (minimalBytesCount < result)
                {
                    result = minimalBytesCount;
                }

                int matchingBytesCount;
                if (range.TryGetMatchingBytesCount(charCode, out matchingBytesCount))
                {
                    if (matchingBytesCount > maximalMatchingCount)
                    {
                        hasMatchingCodespaceRange = true;
                        maximalMatchingCount = matchingBytesCount;
                    }
                }
            }

            if (!hasMatchingCodespaceRange)
            {
                return result;
            }

            return maximalMatchingCount;
        }

        private bool TryGetCid(CharCode code, out int cid)
        {
            if (!this.cMapTable.CharCodeToCidMappings.TryGetValue(code, out cid))
            {
                return this.TryGetCidFromRange(code, out cid);
            }

            return true;
        }

        private bool TryGetNotDefCid(CharCode code, out int notDefCid)
        {
            if (!this.cMapTable.CharCodeToNotDefCidMappings.TryGetValue(code, out notDefCid))
            {
                return this.TryGetNotDefCidFromRange(code, out notDefCid);
            }

            return true;
        }

        private bool TryGetUnicodeFromRange(CharCode charCode, out string unicode)
        {
            unicode = null;

            UnicodeCharCodeRange dummyRange = new UnicodeCharCodeRange(charCode, charCode, null, false);
            // Array.BinarySearch needs UnicodeRanges in ascending order; the ranges are copied to
            // a new array on each call.
            UnicodeCharCodeRange[] ranges = this.cMapTable.UnicodeRanges.ToArray();
            int rangeIndex = Array.BinarySearch(ranges, dummyRange);
            if (rangeIndex < 0)
            {
                return false;
            }

            UnicodeCharCodeRange range = ranges[rangeIndex];
            List<string> unicodes = range.Unicodes;
            // The text is picked by offset from the range start: for range <20>-<22> with texts a,
            // b, c, code <21> gives "b". A missing list, an offset outside it, or a null entry
            // fails the lookup.
            int unicodeIndex = charCode.Code - range.Start.Code;
            if (unicodes == null || unicodeIndex < 0 || unicodeIndex >= unicodes.Count)
            {
                return false;
            }

            unicode = unicodes[unicodeIndex];
            return unicode != null;
        }

        private bool TryGetNotDefCidFromRange(CharCode charCode, out int cid)
        {
            cid = 0;

            bool result = false;

            CidCharCodeRange dummyCharCodeRange = new CidCharCodeRange(charCode, charCode);
            CidCharCodeRange matchedCidRange;
            result = this.TryGetMatchingCidRange(dummyCharCodeRange, this.cMapTable.NotDefCharCodeRanges, out matchedCidRange);

            if (result)
            {
                // A not-defined range maps every code in it to the same CID, with no offset.
                cid = matchedCidRange.Cid;
            }

            return result;
        }

        private bool TryGetCidFromRange(CharCode charCode, out int cid)
        {
            cid = 0;

            bool result = false;

            CidCharCodeRange dummyCharCodeRange = new CidCharCodeRange(charCode, charCode);
            CidCharCodeRange matchedCidRange;
            result = this.TryGetMatchingCidRange(dummyCharCodeRange, this.cMapTable.CidCharCodeRanges, out matchedCidRange);

            if (result)
            {
                // CIDs run on from the range's CID: range <0100>-<01FF> with CID 500 gives CID 505
                // for code <0105>.
                cid = matchedCidRange.Cid + (charCode.Code - matchedCidRange.Start.Code);
            }

            return result;
        }

        private bool TryGetMatchingCidRange<T>(T rangeToFind, SortedList<T, T> ranges, out T matchedRange) where T : CharCodeRange
        {
            matchedRange = default(T);
            bool result = false;

            // IndexOfKey binary-searches with the keys' CompareTo, so an overlapping range counts
            // as a match and the stored range, not the probe, is returned; the same method serves
            // codespace ranges.
            int matchingRangeIndex = ranges.IndexOfKey(rangeToFind);
            if (matchingRangeIndex >= 0)
            {
                matchedRange = ranges.Keys[matchingRangeIndex];
                result = true;
            }

            return result;
        }
    }
}
