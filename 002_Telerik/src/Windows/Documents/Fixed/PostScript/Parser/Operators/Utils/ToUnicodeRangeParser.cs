/*
 * Compresses a dictionary from character code to Unicode into CMap table entries.
 * ParseToUnicodeMapping walks the entries and groups those whose char codes follow one another. A
 * lone entry becomes a single mapping. A larger group goes to AddToUnicodeRanges, which splits it
 * into runs of consecutive Unicode values, stored as ranges, and runs of unrelated values, stored
 * as range arrays. Every write goes to interpreter.CMapTable.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.PostScript.Parser.Operators.Utils
{
    internal static class ToUnicodeRangeParser
    {
        internal static void ParseToUnicodeMapping(ICMapEncodingInterpreter interpreter, IDictionary<CharCode, string> toUnicodeMapping)
        {
            List<string> unicodeSequence = new List<string>();
            CharCode previousCharCode = null;
            string previousUnicode = null;
            List<CharCode> charCodeSequence = new List<CharCode>();
            // Each entry is compared only with the one enumerated before it, so the grouping
            // depends on the dictionary's enumeration order.
            foreach (KeyValuePair<CharCode, string> item in toUnicodeMapping)
            {
                CharCode currentCharCode = item.Key;
                string currentUnicode = item.Value;

                // The first entry only seeds the group, since there is nothing yet to compare it
                // with.
                if (previousCharCode == null)
                {
                    previousCharCode = currentCharCode;
                    charCodeSequence.Add(currentCharCode);
                    previousUnicode = currentUnicode;
                    unicodeSequence.Add(currentUnicode);
                    continue;
                }

                bool isSequentialCharCode = CheckAreSequentialCharCodes(previousCharCode, currentCharCode);
                if (isSequentialCharCode)
                {
                    charCodeSequence.Add(currentCharCode);
                    unicodeSequence.Add(currentUnicode);
                }
                else
                {
                    // A gap in the codes closes the current group, and this entry starts a new
                    // one.
                    HandleToUnicodeMapping(interpreter, charCodeSequence, unicodeSequence);

                    unicodeSequence.Clear();
                    unicodeSequence.Add(currentUnicode);

                    charCodeSequence.Clear();
                    charCodeSequence.Add(currentCharCode);
                }

                previousCharCode = currentCharCode;
            }

            // Flushes the last open group; for an empty dictionary both lists are empty and
            // nothing is written.
            HandleToUnicodeMapping(interpreter, charCodeSequence, unicodeSequence);
        }

        private static void HandleToUnicodeMapping(ICMapEncodingInterpreter interpreter, List<CharCode> range, List<string> unicodes)
        {
            // A range needs at least two entries; an empty group is skipped.
            if (unicodes.Count > 1)
            {
                AddToUnicodeRanges(interpreter, range, unicodes);
            }
            else if (unicodes.Count == 1)
            {
                interpreter.CMapTable.AddCharCodeToUnicodeMapping(range[0], unicodes[0]);
            }
        }

        /// <summary>
        /// Each char code is rebuilt by adding one to charCodes[1] at every step rather than read
        /// from the list, which holds because the group came from sequential codes. Example: codes
        /// 0x41-0x44 mapped to A, B, C, X give a range 0x41-0x43 for A-C and a one-element array
        /// 0x44-0x44 for X.
        /// </summary>
        private static void AddToUnicodeRanges(ICMapEncodingInterpreter interpreter, List<CharCode> charCodes, List<string> unicodes)
        {
            CharCode firstCharCode = charCodes[0];
            CharCode beginSequentialCharCode = firstCharCode;
            CharCode endSequentialCharCode = firstCharCode;
            CharCode previousCharCode = firstCharCode;
            CharCode currentCharCode = charCodes[1];
            string previousUnicode = unicodes[0];
            List<string> sequentialUnicodes = new List<string>();
            List<string> nonSequentialUnicodes = new List<string>();

            for (int i = 1; i < unicodes.Count; i++)
            {
                string currentUnicode = unicodes[i];
                bool isSequentialUnicode = CheckAreSequentialUnicodeStrings(previousUnicode, currentUnicode);
                if (isSequentialUnicode)
                {
                    // Continuing a consecutive run flushes any pending unrelated run as a range
                    // array first.
                    HandleUnicodeRange(sequentialUnicodes, nonSequentialUnicodes, previousCharCode, currentCharCode, previousUnicode, currentUnicode, i, interpreter.CMapTable.AddUnicodeRangeArray, ref beginSequentialCharCode, ref endSequentialCharCode);
                }
                else
                {
                    // Breaking a consecutive run flushes any pending consecutive run as a range
                    // first.
                    HandleUnicodeRange(nonSequentialUnicodes, sequentialUnicodes, previousCharCode, currentCharCode, previousUnicode, currentUnicode, i, interpreter.CMapTable.AddUnicodeRange, ref beginSequentialCharCode, ref endSequentialCharCode);
                }

                previousCharCode = currentCharCode;
                previousUnicode = currentUnicode;
                currentCharCode = new CharCode(currentCharCode.Code + 1, currentCharCode.Size);
            }

            // At most one list is non-empty here, since every switch clears the other list. The
            // leftover run spans beginSequentialCharCode to endSequentialCharCode.
            TryAddRange(sequentialUnicodes, beginSequentialCharCode, endSequentialCharCode, interpreter.CMapTable.AddUnicodeRange);
            TryAddRange(nonSequentialUnicodes, beginSequentialCharCode, endSequentialCharCode, interpreter.CMapTable.AddUnicodeRangeArray);
        }

        private static void HandleUnicodeRange(List<string> newUnicodesRange, List<string> oldUnicodesRange, CharCode previousCharCode, CharCode currentCharCode, string previousUnicode, string currentUnicode, int index,
                                               System.Action<CharCode, CharCode, List<string>> addOldRangeAction, ref CharCode beginCharCode, ref CharCode endCharCode)
        {
            // On a switch of kind, the other list holds the finished run; it is emitted and
            // cleared before this list starts collecting.
            bool added = TryAddRange(oldUnicodesRange, beginCharCode, endCharCode, addOldRangeAction);
            if (added)
            {
                oldUnicodesRange.Clear();
            }

            // On the first pair the previous Unicode value has not been stored yet, so it opens
            // the run at the group's first code.
            if (index == 1)
            {
                newUnicodesRange.Add(previousUnicode);
                beginCharCode = previousCharCode;
            }

            // A fresh run after a switch begins at the current code, because the previous entry
            // already went into the flushed run.
            if (newUnicodesRange.Count == 0)
            {
                beginCharCode = currentCharCode;
            }

            newUnicodesRange.Add(currentUnicode);
            endCharCode = currentCharCode;
        }

        private static bool TryAddRange(List<string> unicodes, CharCode beginCharCode, CharCode endCharCode, System.Action<CharCode, CharCode, List<string>> addRangeAction)
        {
            bool shouldAdd = unicodes.Count > 0;
            if (shouldAdd)
            {
                // The list is copied because the caller clears and refills the working list after
                // this call, which would otherwise change the list handed to the table.
                List<string> copiedUnicodes = new List<string>(unicodes);
                addRangeAction(beginCharCode, endCharCode, copiedUnicodes);
            }

            return shouldAdd;
        }

        private static bool CheckAreSequentialCharCodes(CharCode previousCharCode, CharCode currentCharCode)
        {
            bool isSequential = false;

            byte[] previousCharCodeBytes = previousCharCode.ToBytes();
            byte previousLeadingZeroFilledByte = previousCharCodeBytes[0];

            byte[] currentCharCodeBytes = currentCharCode.ToBytes();
            byte currentLeadingZeroFilledByte = currentCharCodeBytes[0];

            // Codes count as consecutive only when their first bytes match and the last byte rises
            // by exactly one. The sum is computed as int, so 0xFF followed by 0x00 does not count.
            if (currentLeadingZeroFilledByte == previousLeadingZeroFilledByte)
            {
                byte lastByteOfPrevious = previousCharCodeBytes[previousCharCode.Size - 1];
                byte lastByteOfCurrent = currentCharCodeBytes[currentCharCode.Size - 1];

                isSequential = lastByteOfCurrent == lastByteOfPrevious + 1;
            }

            return isSequential;
        }

        private static bool CheckAreSequentialUnicodeStrings(string first, string second)
        {
            // Compares the low byte of the last UTF-16 big-endian code unit. "A" (00 41) followed
            // by "B" (00 42) is consecutive, and a wrap from 0xFF to 0x00 does not count.
            byte[] firstBytes = System.Text.Encoding.BigEndianUnicode.GetBytes(first);
            byte lastByteOfFirst = firstBytes[firstBytes.Length - 1];
            byte[] secondBytes = System.Text.Encoding.BigEndianUnicode.GetBytes(second);
            byte lastByteOfSecond = secondBytes[secondBytes.Length - 1];
            bool isSequential = lastByteOfSecond == lastByteOfFirst + 1;

            return isSequential;
        }
    }
}
