/*
 * Turns a gray pixel matrix that holds a QR symbol into decoded text with a confidence score.
 * Decode first walks the base class's segment list to find the first and last black columns. It
 * estimates one module's pixel width from their longest black run and samples the matrix at each
 * cell centre into a square grid of modules. From that grid it reads 15 format bits, maps them
 * through QRCode.FormatInformation to an error-correction level and a mask, and reads the data
 * bits in the two-column zigzag, skipping function modules and undoing the mask. GetResult
 * de-interleaves the codewords by block, reads the mode and character count, and hands the rest to
 * a numeric, alphanumeric or byte decoder. Only Decode and the three pixel readers use instance
 * state (segment list and pixel matrix); every other helper is static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using QUARIZA.Telerik.Barcode.Symbology;
using QUARIZA.Telerik.Barcode.Primitives;

namespace QUARIZA.Telerik.Barcode.Decode
{
    /// <summary>
    /// Encapsulates QR code specific methods of translation from pixel matrix to a certain format.
    /// </summary>
    internal class DecoderQRCode : DecoderBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DecoderQRCode"/> class.
        /// </summary>
        /// <param name="pixelMatrix">The image gray map.</param>
        public DecoderQRCode(int[,] pixelMatrix) :
            base(pixelMatrix)
        {
        }

        /// <summary>
        /// Gets the list of 2D modules by reading the pixel matrix.
        /// Then it gets the fragmented modules and extracts the mask format,
        /// pupulates the binary string according to mask format and gets the size of the binary matrix.
        /// </summary>
        /// <returns>A decoding result instance pertinent to the QR symbology.</returns>
        internal DecodeResult Decode()
        {
            int topLeftX, topLeftY;
            // Both border scans must run before sampling: they supply the corner coordinates and
            // the black runs from which the module width is estimated.
            List<SingleSegment> leftBorder = this.PopulateModulesLeft(out topLeftX, out topLeftY);
            int topRightX;
            List<SingleSegment> rightBorder = this.PopulateModulesRight(out topRightX);

            double singleModuleWidth = GetSingleModuleWidth(leftBorder, rightBorder);
            List<Module2D> modules = this.PopulateModules(singleModuleWidth, topLeftX, topLeftY, topRightX);
            // A null list comes from PopulateModules rejecting a too small span or module; a count
            // that is not a perfect square (for example 624 rather than 625) means samples fell
            // outside the pixel matrix, so no square grid can be built.
            if (modules == null || modules.Count == 0 || Math.Sqrt(modules.Count) % 1 != 0)
            {
                return DecodeResult.Empty;
            }

            // For 625 modules this gives 25, a version 2 symbol; the size drives every index and
            // region test below.
            int binaryMatrixSize = (int)Math.Sqrt(modules.Count);
            // After this step fragmentedModules[row][column] addresses the grid, since the sampled
            // list is row-major.
            List<List<Module2D>> fragmentedModules = GetFragmentedModules(modules, binaryMatrixSize);

            // The format key is read first because its last three bits select the mask that
            // PopulateString must undo, and its first two bits give the error-correction level
            // that GetResult needs.
            string formatFullData = ExtractFormatData(binaryMatrixSize, fragmentedModules);
            string maskFormat = GetMaskFormat(formatFullData);
            string binaryString = PopulateString(fragmentedModules, maskFormat, binaryMatrixSize);
            return GetResult(binaryString, formatFullData, binaryMatrixSize);
        }

        /// <summary>
        /// Spreads the pixels left over after fitting modulesCount whole modules across the rows or
        /// columns in proportion to their position. Example: a surplus of 10 pixels, segment 5 of
        /// 25 gives 10 * 0.2 = 2, and segment 25 gives the full 10. The cast truncates toward zero,
        /// so small fractions give no shift, and a zero surplus skips the division entirely.
        /// </summary>
        private static int CalculateCorrection(int realDisplacement, int segment, int totalSegments)
        {
            int rowCorrection = 0;
            if (realDisplacement != 0)
            {
                double rowRatio = ((double)segment / totalSegments);
                rowCorrection = (int)(realDisplacement * rowRatio);
            }
            return rowCorrection;
        }

        /// <summary>
        /// The longest black vertical run found on either border column is taken to span seven
        /// modules, so a 70 pixel run gives a module width of 10. The dictionary gathers the
        /// distinct run lengths from both borders, and only its largest key affects the result;
        /// with no segments the width is 0, which PopulateModules then rejects.
        /// </summary>
        private static double GetSingleModuleWidth(List<SingleSegment> leftBorder, List<SingleSegment> rightBorder)
        {
            const int ModulesPerSingleQuietZone = 7;
            Dictionary<int, int> blackSegmentLengths = new Dictionary<int, int>();
            int singleModuleWidth = 0;
            foreach (SingleSegment segment in leftBorder)
            {
                // Length is the difference of the end and start row indexes, so it is one less
                // than the pixel count if the end index is inclusive.
                int segmentLength = segment.EndRowIndex - segment.StartRowIndex;
                if (!blackSegmentLengths.ContainsKey(segmentLength))
                {
                    blackSegmentLengths.Add(segmentLength, 1);
                }
                else
                {
                    blackSegmentLengths[segmentLength]++;
                }
            }

            foreach (SingleSegment segment in rightBorder)
            {
                int segmentLength = segment.EndRowIndex - segment.StartRowIndex;
                if (!blackSegmentLengths.ContainsKey(segmentLength))
                {
                    blackSegmentLengths.Add(segmentLength, 1);
                }
                else
                {
                    blackSegmentLengths[segmentLength]++;
                }
            }

            // find the longest black segment.
            foreach (KeyValuePair<int, int> item in blackSegmentLengths)
            {
                if (item.Key > singleModuleWidth)
                {
                    singleModuleWidth = item.Key;
                }
            }

            // Divide by the number of modules the longest segment spans.
            double singleModuleWidthDouble = singleModuleWidth / (double)ModulesPerSingleQuietZone;

            return singleModuleWidthDouble;
        }

        /// <summary>
        /// Snaps a module count to a valid QR side length: 21 for version 1, growing by 4 per
        /// version up to 21 + 39 * 4 = 177 for version 40. Anything below 21 becomes 21 and
        /// anything from 177 up becomes 177.
        /// </summary>
        private static int DetermineModulesCount(int initialLimit)
        {
            int minimumModules = 21;
            if (initialLimit < minimumModules)
            {
                return minimumModules;
            }
            else
            {
                int maximumModules = minimumModules + (40 - 1) * 4;
                if (initialLimit >= maximumModules)
                {
                    return maximumModules;
                }

                // Counts between valid sizes round down, e.g. 30 gives remainder (30 - 21) % 4 = 1
                // and becomes 29; 27 gives remainder 2 and becomes 25.
                int remainder = (initialLimit - minimumModules) % 4;
                if (remainder == 0)
                {
                    return initialLimit;
                }

                return initialLimit - remainder;
            }
        }

        /// <summary>
        /// Reads the data bits in QR placement order: pairs of columns from the right edge,
        /// alternating upward and downward, with the right column of each pair read before the
        /// left. For size 21 the pairs are (20,19), (18,17) down to (8,7), then the step onto
        /// column 6 moves one left so the pairs become (5,4), (3,2), (1,0). AddElement drops
        /// function modules and unmasks the rest, so the string holds only data and
        /// error-correction bits.
        /// </summary>
        private static string PopulateString(List<List<Module2D>> fragmentedModules, string maskFormat, int binaryMatrixSize)
        {
            StringBuilder strBuilder = new StringBuilder();
            bool goingUp = true;
            int colIndex = binaryMatrixSize - 1;
            while (colIndex >= 1)
            {
                // Column 6 is the vertical timing pattern; stepping past it by one keeps the
                // remaining pairs aligned to end on column 0.
                if (colIndex == 6)
                {
                    colIndex--;
                }
                else
                {
                    if (goingUp)
                    {
                        for (int rowIndex = binaryMatrixSize - 1; rowIndex >= 0; rowIndex--)
                        {
                            AppendElements(strBuilder, fragmentedModules, binaryMatrixSize, maskFormat, colIndex, rowIndex);
                        }

                        goingUp = false;
                    }
                    else
                    {
                        for (int rowIndex = 0; rowIndex <= binaryMatrixSize - 1; rowIndex++)
                        {
                            AppendElements(strBuilder, fragmentedModules, binaryMatrixSize, maskFormat, colIndex, rowIndex);
                        }

                        goingUp = true;
                    }

                    // Each pass consumed two columns; the loop ends once colIndex drops below 1,
                    // which for size 21 happens after the (1,0) pair.
                    colIndex -= 2;
                }
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// The format key is expected to be five characters: two error-correction bits followed by
        /// three mask bits, so "01101" yields mask "101". Any other length gives null, and
        /// IsInverted then falls back to the same pattern as mask "000".
        /// </summary>
        private static string GetMaskFormat(string formatFullData)
        {
            string maskFormat = null;
            if (!string.IsNullOrEmpty(formatFullData) && formatFullData.Length == 5)
            {
                maskFormat = formatFullData.Substring(2);
            }

            return maskFormat;
        }

        /// <summary>
        /// Cuts the row-major module list into rows of binaryMatrixSize items; a trailing partial
        /// row would be dropped, but Decode only calls this with a perfect-square count, so every
        /// row is full.
        /// </summary>
        private static List<List<Module2D>> GetFragmentedModules(List<Module2D> modules, int binaryMatrixSize)
        {
            List<List<Module2D>> fragmentedModules = new List<List<Module2D>>();
            List<Module2D> innerList = new List<Module2D>();
            for (int i = 0; i < modules.Count; i++)
            {
                innerList.Add(modules[i]);
                if (innerList.Count == binaryMatrixSize)
                {
                    fragmentedModules.Add(innerList);
                    innerList = new List<Module2D>();
                }
            }

            return fragmentedModules;
        }

        /// <summary>
        /// Drop the zeros at the beginning of a string.
        /// </summary>
        /// <param name="paddedValue">Binary string to be trimmed of zeros.</param>
        /// <returns>A string that no longer has zeros on the left side.</returns>
        private static string RemovePadding(string paddedValue)
        {
            if (paddedValue.Length > 0)
            {
                // An all-zero input ends as an empty string here, unlike RemoveZeros, which keeps
                // a single "0".
                while (paddedValue.Length > 0 && paddedValue[0] == '0')
                {
                    paddedValue = paddedValue.Substring(1);
                }

                return paddedValue;
            }

            return string.Empty;
        }

        /// <summary>
        /// Removes the leading zeros.
        /// 011 becomes 11
        /// </summary>
        /// <param name="currentEntry">The current entry to be stripped of its leading zeros.</param>
        /// <returns>The entry without leading zeros, or "0" if it holds no ones.</returns>
        private static string RemoveZeros(string currentEntry)
        {
            // A non-empty entry with no ones becomes "0", so the callers' base-2 parse yields
            // zero. Example: "00101" drops its two leading zeros and returns "101". An empty entry
            // is returned unchanged.
            if (currentEntry.Length > 0 && !currentEntry.Contains("1"))
            {
                return "0";
            }

            while (currentEntry.Length > 0 && currentEntry[0] == '0')
            {
                if (currentEntry.Length == 1 && currentEntry[0] == '0')
                {
                    return "0";
                }

                currentEntry = currentEntry.Substring(1);
            }

            return currentEntry;
        }

        /// <summary>
        /// Emits up to two bits for one row of a column pair, right module first and then its left
        /// neighbour, each passed through AddElement so function modules add nothing. colIndex must
        /// be at least 1, which PopulateString's loop bound ensures.
        /// </summary>
        private static void AppendElements(StringBuilder binaryString, List<List<Module2D>> fragmentedModules, int binaryMatrixSize, string maskFormat, int colIndex, int rowIndex)
        {
            List<Module2D> currentStringList = fragmentedModules[rowIndex];
            Module2D currentModule = currentStringList[colIndex];
            Module2D adjacentModule = currentStringList[colIndex - 1];

            // A module whose Color is nonzero reads as bit 0 and one whose Color is zero reads as
            // bit 1; ExtractFormatData uses the same rule.
            string currentElement = (currentModule.Color != 0) ? "0" : "1";
            binaryString.Append(AddElement(currentElement, maskFormat, colIndex, rowIndex, binaryMatrixSize));

            currentElement = (adjacentModule.Color != 0) ? "0" : "1";
            binaryString.Append(AddElement(currentElement, maskFormat, colIndex - 1, rowIndex, binaryMatrixSize));
        }

        /// <summary>
        /// Reads the copy of the format information that runs up column 8 from the bottom edge (7
        /// bits) and then along row 8 to the right edge (8 bits), giving a 15 bit string. The
        /// string is looked up among the values of QRCode.FormatInformation and the matching key is
        /// returned; no match returns null, which later leads GetMaskFormat to null and GetECL to
        /// an empty level.
        /// </summary>
        private static string ExtractFormatData(int binaryMatrixSize, List<List<Module2D>> fragmentedModules)
        {
            string formatData = string.Empty;
            // Rows size-1 down to size-7 of column 8 come first, so the bit from the bottom-left
            // corner region leads the string.
            formatData += (fragmentedModules[binaryMatrixSize - 1][8].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[binaryMatrixSize - 2][8].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[binaryMatrixSize - 3][8].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[binaryMatrixSize - 4][8].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[binaryMatrixSize - 5][8].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[binaryMatrixSize - 6][8].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[binaryMatrixSize - 7][8].Color != 0) ? "0" : "1";
            // Then row 8 from column size-8 to the last column, left to right.
            formatData += (fragmentedModules[8][binaryMatrixSize - 8].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[8][binaryMatrixSize - 7].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[8][binaryMatrixSize - 6].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[8][binaryMatrixSize - 5].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[8][binaryMatrixSize - 4].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[8][binaryMatrixSize - 3].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[8][binaryMatrixSize - 2].Color != 0) ? "0" : "1";
            formatData += (fragmentedModules[8][binaryMatrixSize - 1].Color != 0) ? "0" : "1";

            string formatFullData = null;
            // The loop does not stop on a match, so if several keys shared the same value the last
            // one enumerated would win.
            foreach (var item in QRCode.FormatInformation)
            {
                if (item.Value == formatData)
                {
                    formatFullData = item.Key;
                }
            }

            return formatFullData;
        }

        /// <summary>
        /// Returns an empty string for any module inside a function area (timing, version, finder
        /// or format regions, or an alignment pattern), so those modules add no bit. For every
        /// other module it returns the read bit, flipped where the mask pattern covers that
        /// position.
        /// </summary>
        private static string AddElement(string currentElement, string maskFormat, int colIndex, int rowIndex, int binaryMatrixSize)
        {
            string strBuilder = string.Empty;
            // The region tests must run before unmasking because the mask is applied only to data
            // modules.
            if (!IsFormatElement(colIndex, rowIndex, binaryMatrixSize) &&
                !IsPositionPattern(colIndex, rowIndex, binaryMatrixSize))
            {
                if (IsInverted(maskFormat, colIndex, rowIndex))
                {
                    if (currentElement == "1")
                    {
                        currentElement = "0";
                    }
                    else
                    {
                        currentElement = "1";
                    }
                }

                strBuilder = strBuilder + currentElement;
            }

            return strBuilder;
        }

        /// <summary>
        /// Marks modules that carry no data: row or column 6 (timing), the two 3 by 6 version
        /// blocks from version 7 up, and the finder squares with their separators and format bits
        /// near three corners. For size 21 the top-left test covers rows and columns 0 to 8, and
        /// the top-right covers rows 0 to 8 and columns 13 to 20.
        /// </summary>
        private static bool IsFormatElement(int colIndex, int rowIndex, int binaryMatrixSize)
        {
            // Timing pattern row/column.
            if (colIndex == 6 || rowIndex == 6)
            {
                return true;
            }

            // Version 7 begins at size 45, since (45 - 17) / 4 = 7; smaller symbols have no
            // version blocks.
            if (DetermineVersion(binaryMatrixSize) >= 7)
            {
                // Version bits - top right
                if (colIndex <= binaryMatrixSize - 9 &&
                    colIndex >= binaryMatrixSize - 11 && rowIndex >= 0 && rowIndex <= 5)
                {
                    return true;
                }

                // Version bits - bottom left
                if (colIndex >= 0 && colIndex <= 5 &&
                    rowIndex <= binaryMatrixSize - 9 && rowIndex >= binaryMatrixSize - 11)
                {
                    return true;
                }
            }

            // Bottom left skip bits
            if (colIndex >= 0 && colIndex <= 8 && rowIndex <= binaryMatrixSize - 1 && rowIndex >= binaryMatrixSize - 8)
            {
                // The bottom-left area spans columns 0 to 8 and the last eight rows, which covers
                // the finder, its separator row and the column 8 format bits read by
                // ExtractFormatData.
                return true;
            }

            // Left top skip bits
            if (rowIndex >= 0 && rowIndex <= 8 && colIndex >= 0 && colIndex <= 8)
            {
                return true;
            }

            // Top right skip bits
            if (rowIndex >= 0 && rowIndex <= 8 && colIndex >= binaryMatrixSize - 8 && colIndex <= binaryMatrixSize - 1)
            {
                return true;
            }

            // Any position not caught above lies in the data region, apart from alignment
            // patterns, which IsPositionPattern handles.
            return false;
        }

        /// <summary>
        /// Inverts the side-length rule: size 21 gives 1 and size 25 gives 2. Integer division
        /// sends a size such as 23 to version 1. Sizes under 21 give -1, which GetResult treats as
        /// failure.
        /// </summary>
        private static int DetermineVersion(int binaryMatrixSize)
        {
            if (binaryMatrixSize >= 21)
            {
                return (binaryMatrixSize - 17) / 4;
            }

            return -1;
        }

        /// <summary>
        /// Decides whether a module belongs to an alignment pattern: a 5 by 5 square around each
        /// centre built from QRCode.PositionAdjustmentPatternCoordinates. The table is indexed from
        /// version 2 at entry 0, so version 1 (and anything outside 2 to 40) has no patterns here
        /// and returns false.
        /// </summary>
        private static bool IsPositionPattern(int colIndex, int rowIndex, int binaryMatrixSize)
        {
            int version = DetermineVersion(binaryMatrixSize);
            if (version < 2 || version > 40)
            {
                return false;
            }

            // Every pair of entries from the version's coordinate list becomes a centre, in both
            // orders, so the grid of centres is symmetric across the diagonal.
            List<Tuple<int, int>> allCenters = new List<Tuple<int, int>>();
            foreach (int itemOne in QRCode.PositionAdjustmentPatternCoordinates[version - 2])
            {
                foreach (int itemTwo in QRCode.PositionAdjustmentPatternCoordinates[version - 2])
                {
                    Tuple<int, int> newItem = new Tuple<int, int>(itemOne, itemTwo);
                    allCenters.Add(newItem);
                }
            }

            foreach (Tuple<int, int> item in allCenters)
            {
                // Item1 is used as the column and Item2 as the row; the bounds below accept a
                // module within two cells of the centre on both axes.
                int columnMatchPure = item.Item1;
                int rowMatchPure = item.Item2;
                if ((columnMatchPure <= binaryMatrixSize) &&
                    rowMatchPure <= binaryMatrixSize &&
                    (colIndex <= columnMatchPure + 2) &&
                    (colIndex >= columnMatchPure - 2) &&
                    rowIndex <= (rowMatchPure + 2) &&
                    rowIndex >= rowMatchPure - 2)
                {
                    // A pattern module counts only where no module around it falls in a reserved
                    // area, which excludes centres that overlap the finders.
                    if (IsValidPosition(colIndex, rowIndex, binaryMatrixSize))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks the 3 by 3 neighbourhood of a point, not just the point itself. The timing
        /// lines, which the alignment patterns of version 7 and above cross, do not count.
        /// </summary>
        private static bool IsValidPosition(int colMatch, int rowMatch, int binaryMatrixSize)
        {
            // The scan covers the module and its eight neighbours and fails as soon as any of them
            // lies in a reserved area other than the timing lines. A module near the finder
            // corners therefore does not count as part of an alignment pattern.
            for (int columnIndex = colMatch - 1; columnIndex <= colMatch + 1; columnIndex++)
            {
                for (int rowIndex = rowMatch - 1; rowIndex <= rowMatch + 1; rowIndex++)
                {
                    if (columnIndex != 6 && rowIndex != 6 && IsFormatElement(columnIndex, rowIndex, binaryMatrixSize))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Evaluates the QR mask condition for one module, with rowIndex as i and columnIndex as j;
        /// true means the read bit must be flipped. The first switch splits on the leading bit
        /// before matching all three bits. A null mask, a length other than 3, or an unmatched
        /// string falls through to the pattern of mask "000".
        /// </summary>
        private static bool IsInverted(string maskFormat, int columnIndex, int rowIndex)
        {
            if (maskFormat != null)
            {
                int count = maskFormat.Length;
                if (count == 3)
                {
                    switch (maskFormat[0])
                    {
                        case '0':
                            switch (maskFormat)
                            {
                                case "000": return (columnIndex + rowIndex) % 2 == 0;
                                case "001": return rowIndex % 2 == 0;
                                case "010": return columnIndex % 3 == 0;
                                case "011": return (rowIndex + columnIndex) % 3 == 0;
                            }

                            break;
                        case '1':
                            switch (maskFormat)
                            {
                                case "100": return (rowIndex / 2 + columnIndex / 3) % 2 == 0;
                                // Multiplication and % share precedence and bind left to right, so
                                // columnIndex * rowIndex % 2 is (j * i) % 2. Example for mask
                                // "101" at column 2, row 3: 6 % 2 + 6 % 3 = 0, so that module is
                                // flipped.
                                case "101": return (columnIndex * rowIndex % 2 + columnIndex * rowIndex % 3) == 0;
                                case "110": return (columnIndex * rowIndex % 2 + columnIndex * rowIndex % 3) % 2 == 0;
                                case "111": return ((rowIndex + columnIndex) % 2 + rowIndex * columnIndex % 3) % 2 == 0;
                            }

                            break;
                    }
                }
            }

            // Also the result for mask "000", so an unreadable format key decodes as if that mask
            // were in use.
            return (columnIndex + rowIndex) % 2 == 0;
        }

        /// <summary>
        /// Turns the unmasked bit string into a decode result: it rejects too short input, gets the
        /// error-correction level and version, drops a leading 12 bit block that starts with 0111,
        /// reorders the codewords by block, and reads the mode, the count field and the payload.
        /// The mode is read before reordering; this still gives the right value because the first
        /// interleaved codeword is also the first codeword of block one.
        /// </summary>
        private static DecodeResult GetResult(string binaryString, string formatFullData, int binaryMatrixSize)
        {
            // Strings shorter than 72 bits are rejected before any substring is taken.
            if (binaryString == null || binaryString.Length < 72)
            {
                return DecodeResult.Empty;
            }

            string errorCorrectionLevel = GetECL(formatFullData);
            int version = DetermineVersion(binaryMatrixSize);
            if (version < 1 || string.IsNullOrEmpty(errorCorrectionLevel))
            {
                return DecodeResult.Empty;
            }

            // Skip the first 12 bits if the data starts with 0111
            if (binaryString.Substring(0, 4) == "0111")
            {
                // In the QR standard, 0111 is the ECI mode indicator; removing 12 bits drops it
                // together with an 8 bit assignment number, so the next four bits are the real
                // mode indicator.
                binaryString = binaryString.Substring(12);
            }

            CodeMode codeMode = GetCodeMode(binaryString);
            // The table key joins version and level, e.g. "5Q" for version 5 at level Q; when the
            // key is absent codeWordsInfo stays null and is passed on as is.
            string key = version.ToString() + errorCorrectionLevel;
            CodeWordsBlockInfo codeWordsInfo = null;
            if (QRCode.CodeWordsLengthTable.ContainsKey(key))
            {
                codeWordsInfo = QRCode.CodeWordsLengthTable[key];
            }

            string orderedString = OrderData(binaryString, codeWordsInfo);

            int countLength = DetermineCountLength(version, codeMode);
            // The first four ordered bits are the mode indicator already read by GetCodeMode, so
            // they are dropped before the count field.
            orderedString = orderedString.Substring(4);

            // The count field's width depends on version and mode. Example: version 1 alphanumeric
            // reads 9 bits, and "000001011" gives 11 characters.
            string dataLengthString = orderedString.Substring(0, countLength);
            orderedString = orderedString.Substring(countLength);
            int dataLength = Convert.ToInt32(dataLengthString, 2);

            // Kanji, and any mode indicator that is not matched below, ends as an empty result.
            if (codeMode == CodeMode.Alphanumeric)
            {
                return TryAlphaNumeric(orderedString, dataLength);
            }
            else if (codeMode == CodeMode.Numeric)
            {
                return TryNumeric(orderedString, dataLength);
            }
            else if (codeMode == CodeMode.Byte)
            {
                return TryByte(orderedString, dataLength);
            }

            return DecodeResult.Empty;
        }

        /// <summary>
        /// Maps the first two bits of the format key to a level: 01 is L, 00 is M, 11 is Q, and the
        /// remaining value 10 is H. A null key or one of two characters or fewer returns an empty
        /// string, which GetResult rejects.
        /// </summary>
        private static string GetECL(string formatFullData)
        {
            string errorCorrectionLevel = string.Empty;
            if (formatFullData != null && formatFullData.Length > 2)
            {
                string characteristicBits = formatFullData.Substring(0, 2);
                if (characteristicBits == "01")
                {
                    errorCorrectionLevel = "L";
                }
                else if (characteristicBits == "00")
                {
                    errorCorrectionLevel = "M";
                }
                else if (characteristicBits == "11")
                {
                    errorCorrectionLevel = "Q";
                }
                else
                {
                    errorCorrectionLevel = "H";
                }
            }

            return errorCorrectionLevel;
        }

        /// <summary>
        /// Reads the four bit mode indicator: 0001 numeric, 0010 alphanumeric, 0100 byte, 1000
        /// Kanji. Any other pattern is treated as byte. The input must hold at least four
        /// characters.
        /// </summary>
        private static CodeMode GetCodeMode(string binaryString)
        {
            string mode = binaryString.Substring(0, 4);
            CodeMode codeMode = CodeMode.Byte;

            if (mode == "0001")
            {
                codeMode = CodeMode.Numeric;
            }
            else if (mode == "0010")
            {
                codeMode = CodeMode.Alphanumeric;
            }
            else if (mode == "0100")
            {
                codeMode = CodeMode.Byte;
            }
            else if (mode == "1000")
            {
                codeMode = CodeMode.Kanji;
            }

            return codeMode;
        }

        /// <summary>
        /// Merges the interleaved raw codewords into a codeword stack (pile).
        /// </summary>
        /// <param name="binaryString">The string subsequent to normalizing the interleaved symbol data.</param>
        /// <param name="codeWordsInfo">The codewords count characteristics for the current symbol:
        /// dimensions, error correction level.</param>
        /// <returns>A string containing the binary contents of the stack.</returns>
        private static string OrderData(string binaryString, CodeWordsBlockInfo codeWordsInfo)
        {
            // Undoes the block interleaving of the QR standard: the raw stream holds the first
            // codeword of each block, then the second of each, and so on. Codewords are dealt
            // round-robin into one list per block until every block holds its data codeword count.
            // The blocks are then joined in order as 8 bit binary strings. Codewords left over
            // after the data blocks are full (the error-correction part) are not included.
            List<List<int>> mergedCodewordsStack = new List<List<int>>();
            List<int> rawDataCodewords = new List<int>();
            List<int> originalRawDataCodewords = new List<int>();
            // The stream is cut into 8 bit codewords; a shorter tail becomes one final, smaller
            // codeword.
            for (int i = 0; i < binaryString.Length; i = i + 8)
            {
                string subStr;
                if ((binaryString.Length >= i + 8))
                {
                    subStr = binaryString.Substring(i, 8);
                }
                else
                {
                    subStr = binaryString.Substring(i);
                }

                rawDataCodewords.Add(Convert.ToInt32(subStr, 2));
            }

            int dataCodeWordsCount = 0;
            // Each block list is created with its data codeword count as capacity, and the dealing
            // loop relies on Capacity as the fill limit; only adds below that limit are made, so
            // the capacity never grows.
            for (int i = 0; i < codeWordsInfo.FirstBlockCount; i++)
            {
                mergedCodewordsStack.Add(new List<int>(codeWordsInfo.FirstDataCodeWords));
                dataCodeWordsCount = dataCodeWordsCount + codeWordsInfo.FirstDataCodeWords;
            }

            for (int i = 0; i < codeWordsInfo.SecondBlockCount; i++)
            {
                mergedCodewordsStack.Add(new List<int>(codeWordsInfo.SecondBlockCodeWords));
                dataCodeWordsCount = dataCodeWordsCount + codeWordsInfo.SecondBlockCodeWords;
            }

            int mergedCodeWordsCount = mergedCodewordsStack.Count;
            int index = 0;
            // Example with two blocks of 15 and two of 16 codewords: raw codewords 0 to 3 go to
            // blocks 1 to 4, codeword 4 goes back to block 1, and so on. After 60 codewords the
            // first two blocks are full, so the last two codewords go to blocks 3 and 4.
            for (int i = 0; !IsDataFilled(mergedCodewordsStack, codeWordsInfo) && i <= dataCodeWordsCount; i++)
            {
                if (index == mergedCodeWordsCount)
                {
                    index = 0;
                }

                if (mergedCodewordsStack[index].Count < mergedCodewordsStack[index].Capacity)
                {
                    mergedCodewordsStack[index].Add(rawDataCodewords[0]);
                    rawDataCodewords.RemoveAt(0);
                    index++;
                }
                else
                {
                    // A full block is skipped without taking a codeword, and i is stepped back so
                    // the counter tracks only codewords actually placed.
                    index++;
                    i--;
                }
            }

            string orderedString = string.Empty;
            // Each codeword is padded to eight digits, so a value of 5 becomes 00000101 and bit
            // positions stay byte-aligned for the mode and count reads.
            foreach (List<int> codewordList in mergedCodewordsStack)
            {
                foreach (int codeword in codewordList)
                {
                    originalRawDataCodewords.Add(codeword);
                    orderedString = orderedString + Convert.ToString(codeword, 2).PadLeft(8, '0');
                }
            }

            return orderedString;
        }

        /// <summary>
        /// Walks the first-size blocks and then, with the same index continuing, the second-size
        /// blocks; it returns true only once every block has reached its own data count.
        /// </summary>
        private static bool IsDataFilled(List<List<int>> mergedCodewordsStack, CodeWordsBlockInfo codeWordsInfo)
        {
            int i = 0;
            for (; i < codeWordsInfo.FirstBlockCount; i = i + 1)
            {
                if (mergedCodewordsStack[i].Count < codeWordsInfo.FirstDataCodeWords)
                {
                    return false;
                }
            }

            for (; i < codeWordsInfo.FirstBlockCount + codeWordsInfo.SecondBlockCount; i = i + 1)
            {
                if (mergedCodewordsStack[i].Count < codeWordsInfo.SecondBlockCodeWords)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the width of the character count field from the QR standard: versions 1 to 9 use
        /// 10, 9 and 8 bits for numeric, alphanumeric and everything else; 10 to 26 use 12, 11, 16
        /// for byte and 10 otherwise; 27 and up use 14, 13, 16 for byte and 12 otherwise.
        /// </summary>
        private static int DetermineCountLength(int version, CodeMode codeMode)
        {
            if (version >= 1 && version <= 9)
            {
                if (codeMode == CodeMode.Numeric)
                {
                    return 10;
                }
                else if (codeMode == CodeMode.Alphanumeric)
                {
                    return 9;
                }
                else
                {
                    return 8;
                }
            }
            else if (version >= 10 && version <= 26)
            {
                if (codeMode == CodeMode.Numeric)
                {
                    return 12;
                }
                else if (codeMode == CodeMode.Alphanumeric)
                {
                    return 11;
                }
                else if (codeMode == CodeMode.Byte)
                {
                    return 16;
                }
                else
                {
                    return 10;
                }
            }
            else
            {
                if (codeMode == CodeMode.Numeric)
                {
                    return 14;
                }
                else if (codeMode == CodeMode.Alphanumeric)
                {
                    return 13;
                }
                else if (codeMode == CodeMode.Byte)
                {
                    return 16;
                }
                else
                {
                    return 12;
                }
            }
        }

        /// <summary>
        /// Decodes alphanumeric mode, where each pair of characters is packed into 11 bits as first
        /// * 45 + second and an odd final character takes 6 bits. Each value is mapped back to a
        /// character through the AlphaNumeric encoding table. Values with no table entry are
        /// skipped and lower the confidence.
        /// </summary>
        private static DecodeResult TryAlphaNumeric(string orderedString, int dataLength)
        {
            if (dataLength > 23648 || dataLength <= 0)
            {
                return DecodeResult.Empty;
            }

            List<string> bytes = new List<string>();
            List<int> characters = new List<int>();
            List<int> cleanedCharacters = new List<int>();

            // Example: five characters need (5 / 2) * 11 + 6 = 28 bits; one character needs 6.
            bool oddEncode = dataLength % 2 != 0;
            int base45Length;
            if (dataLength == 1)
            {
                base45Length = 6;
            }
            else
            {
                base45Length = (dataLength / 2) * 11;
                if (oddEncode)
                {
                    base45Length = base45Length + 6;
                }
            }

            string tempString = string.Empty;

            // When fewer bits remain than the count requires, nothing is decoded and the result
            // text is empty.
            if (base45Length <= orderedString.Length)
            {
                tempString = orderedString.Substring(0, base45Length);
            }

            // Splits the bits into 11 bit groups; the only shorter group is the 6 bit tail of an
            // odd count.
            while (tempString.Length > 0)
            {
                if (tempString.Length >= 11)
                {
                    bytes.Add(tempString.Substring(0, 11));
                    tempString = tempString.Substring(11);
                }
                else
                {
                    bytes.Add(tempString);
                    tempString = string.Empty;
                }
            }

            foreach (string currentEntry in bytes)
            {
                string newEntry = RemoveZeros(currentEntry);
                characters.Add(Convert.ToInt32(newEntry, 2));
            }

            foreach (int character in characters)
            {
                // Each 11 bit group is split into two base 45 digits, e.g. 1000 gives 22 and 10,
                // and 12 gives 0 and 12; only the trailing 6 bit group of an odd length is one.
                if (oddEncode && cleanedCharacters.Count == dataLength - 1)
                {
                    cleanedCharacters.Add(character);
                }
                else
                {
                    int firstChar = character / 45;
                    int secondChar = character - firstChar * 45;
                    cleanedCharacters.Add(firstChar);
                    cleanedCharacters.Add(secondChar);
                }
            }

            string decodedString = string.Empty;

            AlphaNumeric align = new QUARIZA.Telerik.Barcode.Symbology.AlphaNumeric();
            // Each value is matched against the table by its decimal string, so index 10 must
            // appear as "10" in the table values; the first matching key supplies the character.
            foreach (int encodedCharIndex in cleanedCharacters)
            {
                foreach (var charPair in align.Encoding)
                {
                    if (charPair.Value == encodedCharIndex.ToString())
                    {
                        decodedString += charPair.Key.ToString();
                        break;
                    }
                }
            }

            // Represents the contribution of each character to the overall confidence.
            // Will be used for non complete matches (when not all encoded characters were extracted).
            double charContribution = dataLength <= 0 ? 0 : 100 / dataLength;
            // 100 / dataLength is integer division, so for 3 characters each is worth 33 and two
            // decoded characters give 66; a count above 100 makes each worth 0. A full match is
            // raised to 100 below.
            double confidence = charContribution * decodedString.Length;

            // Completion percentage is used for fine grained confidence determination.
            if (decodedString.Length == dataLength)
            {
                confidence = 100;
            }

            return new DecodeResult(confidence, BarcodeType.QR, decodedString);
        }

        /// <summary>
        /// Decodes numeric mode, where three digits are packed into 10 bits, a final pair into 7
        /// bits and a final single digit into 4 bits. Decoding stops early if the bits run out,
        /// leaving a shorter result with lower confidence.
        /// </summary>
        private static DecodeResult TryNumeric(string orderedString, int dataLength)
        {
            string result = string.Empty;

            int remainingData = dataLength;
            while (remainingData > 0)
            {
                string currentOrder;

                if (remainingData >= 3 && orderedString.Length >= 10)
                {
                    currentOrder = orderedString.Substring(0, 10);
                    orderedString = orderedString.Substring(10);
                    currentOrder = RemoveZeros(currentOrder);
                    if (currentOrder.Length > 0)
                    {
                        // D3 keeps leading zeros of the group: bits 0000001100 give 12, written as
                        // "012". Without the padding a group such as 012 would lose a digit.
                        result = result + Convert.ToInt32(currentOrder, 2).ToString("D3");
                    }

                    remainingData = remainingData - 3;
                }
                else if (remainingData == 2 && orderedString.Length >= 7)
                {
                    // Only a final pair uses 7 bits; a count of 5, for example, reads one 10 bit
                    // group and then this 7 bit group.
                    currentOrder = orderedString.Substring(0, 7);
                    orderedString = orderedString.Substring(7);
                    currentOrder = RemoveZeros(currentOrder);
                    if (currentOrder.Length > 0)
                    {
                        result = result + Convert.ToInt32(currentOrder, 2).ToString("D2");
                    }

                    remainingData = remainingData - 2;
                }
                else if (remainingData == 1 && orderedString.Length >= 4)
                {
                    currentOrder = orderedString.Substring(0, 4);
                    orderedString = orderedString.Substring(4);

                    currentOrder = RemoveZeros(currentOrder);
                    if (currentOrder.Length > 0)
                    {
                        result = result + Convert.ToInt32(currentOrder, 2).ToString();
                    }

                    remainingData = remainingData - 1;
                }
                else
                {
                    // Reached when the remaining bits are too few for the next group; the digits
                    // decoded so far are kept.
                    break;
                }
            }

            // Represents the contribution of each character to the overall confidence.
            // Will be used for non complete matches (when not all encoded characters were extracted).
            double charContribution = dataLength <= 0 ? 0 : 100 / dataLength;
            // Confidence uses the same integer-division share per digit as the alphanumeric
            // decoder and is set to 100 when every digit was produced.
            double confidence = charContribution * result.Length;

            // Completion percentage is used for fine grained confidence determination.
            if (result.Length == dataLength)
            {
                confidence = 100;
            }

            return new DecodeResult(confidence, BarcodeType.QR, result);
        }

        /// <summary>
        /// Decodes byte mode as 8 bits per character, looked up by decimal value in the ByteMode2D
        /// table, then also tries TryByteECI on the same bits. The ECI result is returned only when
        /// its confidence is strictly greater, so a full match here at 100 is kept.
        /// </summary>
        private static DecodeResult TryByte(string orderedString, int dataLength)
        {
            string actualString = string.Empty;
            int remainingdata = dataLength;
            string remainingString = orderedString;
            ByteMode2D byteMode = new QUARIZA.Telerik.Barcode.Symbology.ByteMode2D();

            // Represents the contribution of each character to the overall confidence.
            // Will be used for non complete matches (when not all encoded characters were extracted).
            double charContribution = dataLength <= 0 ? 0 : 100 / dataLength;

            while (remainingdata > 0)
            {
                // With fewer than eight bits left, the remaining count is set to zero and the
                // characters decoded so far are kept.
                if (remainingString.Length >= 8)
                {
                    string currentOrder = remainingString.Substring(0, 8);

                    if (remainingString.Length > 8)
                    {
                        remainingString = remainingString.Substring(8);
                    }

                    currentOrder = RemoveZeros(currentOrder);
                    // The value is compared as a decimal string, e.g. bits 01000001 give 65 and
                    // match the table entry whose value is "65".
                    int characterAscii = Convert.ToInt32(currentOrder, 2);
                    foreach (var characterEncoding in byteMode.Encoding)
                    {
                        if (characterEncoding.Value == characterAscii.ToString())
                        {
                            actualString = actualString + characterEncoding.Key;
                            break;
                        }
                    }

                    remainingdata = remainingdata - 1;
                }
                else
                {
                    remainingdata = 0;
                }
            }

            double confidence = charContribution * actualString.Length;

            // Completion percentage is used for fine grained confidence determination.
            if (actualString.Length == dataLength)
            {
                confidence = 100;
            }

            DecodeResult byteIsoResult = new DecodeResult(confidence, BarcodeType.QR, actualString);
            // Runs on the original ordered bits, not on remainingString, so both decoders start
            // from the same position.
            DecodeResult eciResult = TryByteECI(orderedString, dataLength);
            if (eciResult.Confidence > byteIsoResult.Confidence)
            {
                return eciResult;
            }

            return byteIsoResult;
        }

        /// <summary>
        /// Tries each listed ECI character set in order and returns the first one that maps every
        /// byte to a character, with confidence 100. Bytes missing from a set are skipped, so that
        /// set falls short of dataLength and the next set is tried. When no set succeeds, the
        /// result is empty.
        /// </summary>
        private static DecodeResult TryByteECI(string orderedString, int dataLength)
        {
            // Try each ECI character set until one decodes every character.
            ECIBase[] encodingContainers = new ECIBase[] { new ISO8859_1(), new ISO646US(), new ISO8859_11Thai(),
                new ISO8859_13(), new ISO8859_15(), new ISO8859_1Eng(), new ISO8859_2ECEuropean(), new ISO8859_3Latin(),
                new ISO8859_4Baltic(), new ISO8859_5Cyrillic(), new ISO8859_6Arabic(), new ISO8859_7Greek(), new ISO8859_8Hebrew(), new ISO8859_9Turkish() };
            foreach (ECIBase container in encodingContainers)
            {
                string actualString = string.Empty;
                int remainingdata = dataLength;
                string remainingString = orderedString;
                while (remainingdata > 0)
                {
                    if (remainingString.Length < 8)
                    {
                        break;
                    }

                    string currentOrder = remainingString.Substring(0, 8);

                    if (remainingString.Length > 8)
                    {
                        remainingString = remainingString.Substring(8);
                    }

                    currentOrder = RemoveZeros(currentOrder);
                    int characterAscii = Convert.ToInt32(currentOrder, 2);
                    // The byte is written as uppercase hex without padding and then padded to two
                    // digits, so 10 becomes "0A" and 233 becomes "E9", to match entries in
                    // EncodedValues.
                    string convertedAscii = characterAscii.ToString("X");
                    List<string> encodedValues = container.EncodedValues;
                    List<string> unicodeValues = container.UnicodeValues;
                    int index = encodedValues.IndexOf(convertedAscii.PadLeft(2, '0'));
                    if (index != -1)
                    {
                        string unicodeValue = unicodeValues[index];
                        // UnicodeValues is read at the same index as EncodedValues, so the two
                        // lists must stay parallel; the hex code point is parsed and turned into
                        // one char.
                        int unicodeIntValue = Int32.Parse(unicodeValue, System.Globalization.NumberStyles.HexNumber);
                        char convertedChar = Convert.ToChar(unicodeIntValue);
                        string convertUnicodeToASCII = convertedChar.ToString();
                        actualString = actualString + convertUnicodeToASCII;
                    }

                    remainingdata = remainingdata - 1;
                }

                // Only a set that produced exactly dataLength characters is accepted; running out
                // of bits also ends short of the count.
                if (actualString.Length == dataLength)
                {
                    return new DecodeResult(100, BarcodeType.QR, actualString);
                }
            }

            return DecodeResult.Empty;
        }

        /// <summary>
        /// Gets the left alignment border segment collection.
        /// </summary>
        /// <param name="topLeftX">The X coordinate of the top left corner of the barcode.</param>
        /// <param name="topLeftY">The Y coordinate of the top left corner of the barcode.</param>
        /// <returns>A list of encoding modules belonging to the left alignment border.</returns>
        private List<SingleSegment> PopulateModulesLeft(out int topLeftX, out int topLeftY)
        {
            // Takes the column of the first black segment in the list as the left border and
            // records its column and start row as the top-left corner. It then gathers every black
            // segment in that column, stopping at the first black segment in a later column. With
            // no black segment the corner stays at 0,0 and the result is empty.
            List<SingleSegment> blackSegments = new List<SingleSegment>();

            bool foundStartModule = false;
            int index = 0;
            topLeftX = 0;
            topLeftY = 0;
            while (index < this.SingleSegmentList.Count && !foundStartModule)
            {
                if (this.SingleSegmentList[index].SegmentColor == ModuleColor.Black)
                {
                    topLeftX = this.SingleSegmentList[index].ColumnIndex;
                    topLeftY = this.SingleSegmentList[index].StartRowIndex;
                    foundStartModule = true;
                }

                index++;
            }

            bool allVerticalsFound = false;
            index = 0;
            while (index < this.SingleSegmentList.Count && !allVerticalsFound)
            {
                if (this.SingleSegmentList[index].SegmentColor == ModuleColor.Black && this.SingleSegmentList[index].ColumnIndex == topLeftX)
                {
                    blackSegments.Add(this.SingleSegmentList[index]);
                }

                // The stop rule depends on the list running column by column; black segments of
                // the border column listed after a later column's segment are not gathered.
                if (this.SingleSegmentList[index].SegmentColor == ModuleColor.Black && this.SingleSegmentList[index].ColumnIndex > topLeftX)
                {
                    allVerticalsFound = true;
                }

                index++;
            }

            return blackSegments;
        }

        /// <summary>
        /// Gets the right alignment border segment collection.
        /// </summary>
        /// <param name="topRightX">The X coordinate of the top right corner of the barcode.</param>
        /// <returns>A list of encoding modules belonging to the right alignment border.</returns>
        private List<SingleSegment> PopulateModulesRight(out int topRightX)
        {
            // Mirrors the left scan from the end of the segment list: the column of the last black
            // segment found becomes the right border. Its black segments are gathered walking
            // backward, and topRightX is set only when at least one is found. The scans stop at
            // index 1, so the segment at index 0 is not examined.
            List<SingleSegment> blackSegments = new List<SingleSegment>();

            bool foundEndModule = false;
            int index = this.SingleSegmentList.Count - 1, topLeftX = 0;
            topRightX = 0;
            while (index > 0 && !foundEndModule)
            {
                if (this.SingleSegmentList[index].SegmentColor == ModuleColor.Black)
                {
                    topLeftX = this.SingleSegmentList[index].ColumnIndex;
                    foundEndModule = true;
                }

                index--;
            }

            bool allVerticalsFound = false;
            index = this.SingleSegmentList.Count - 1;
            while (index > 0 && !allVerticalsFound)
            {
                if (this.SingleSegmentList[index].SegmentColor == ModuleColor.Black && this.SingleSegmentList[index].ColumnIndex == topLeftX)
                {
                    blackSegments.Add(this.SingleSegmentList[index]);
                    topRightX = this.SingleSegmentList[index].ColumnIndex;
                }

                if (this.SingleSegmentList[index].SegmentColor == ModuleColor.Black && this.SingleSegmentList[index].ColumnIndex > topLeftX)
                {
                    allVerticalsFound = true;
                }

                index--;
            }

            // The segments were gathered in reverse, so reversing restores their list order.
            blackSegments.Reverse();
            return blackSegments;
        }

        /// <summary>
        /// Extracts the barcode modules from the input matrix using the given parameters.
        /// </summary>
        /// <param name="singleModuleWidth">The width (and height) of a module, in pixels.</param>
        /// <param name="topLeftX">The X coordinate of the top left corner of the barcode.</param>
        /// <param name="topLeftY">The Y coordinate of the top left corner of the barcode.</param>
        /// <param name="topRightX">The X coordinate of the top right corner of the barcode.</param>
        /// <returns>A collection of QCR encoding modules.</returns>
        private List<Module2D> PopulateModules(double singleModuleWidth, int topLeftX, int topLeftY, int topRightX)
        {
            // The symbol is treated as square: the width between the border columns is also used
            // as its height from the top-left corner.
            double horDistance = topRightX - topLeftX;
            // Spans of 50 pixels or less and modules narrower than 2 pixels are rejected with
            // null, which Decode turns into an empty result.
            if (horDistance <= 50 || singleModuleWidth < 2)
            {
                return null;
            }

            List<Module2D> barcodeModules = new List<Module2D>();
            RadPoint barcodeStart = new RadPoint(topLeftX, topLeftY);
            RadPoint barcodeEnd = new RadPoint(topLeftX + horDistance, topLeftY);
            RadPoint barcodeMax = new RadPoint(topLeftX, topLeftY + horDistance);

            double singleModuleWidthHalved = singleModuleWidth / 2;
            int rowModuleCount = 0;
            int columnModuleCount = 0;
            // Example: a span of 260 pixels with 10 pixel modules gives 26, which
            // DetermineModulesCount snaps to 25; the valid size is then 250, leaving a 10 pixel
            // surplus on each axis.
            int modulesCount = (int)Math.Round((barcodeMax.Y - barcodeStart.Y) / singleModuleWidth);
            modulesCount = DetermineModulesCount(modulesCount);
            double validBarcodeSize = singleModuleWidth * modulesCount;
            double verticalRealDisplacement = barcodeMax.Y - barcodeStart.Y;
            double horizontalRealDisplacement = barcodeEnd.X - barcodeStart.X;
            // With the numbers above, the row correction grows from 0 to 10 pixels across the 25
            // rows, so the sampling points drift toward the far edge instead of falling short of
            // it.
            int totalVerticalDisplacement = (int)Math.Round(verticalRealDisplacement - validBarcodeSize); // used for correcting the displacement created by a high number of modules
            int totalHorizontalDisplacement = (int)Math.Round(horizontalRealDisplacement - validBarcodeSize); // used for correcting the displacement created by a high number of modules

            // Rows.
            for (double currenRowPoint = barcodeStart.Y; currenRowPoint < barcodeMax.Y; currenRowPoint += singleModuleWidth)
            {
                rowModuleCount++;
                columnModuleCount = 0;
                // rowModuleCount is incremented before the correction is computed, so the first
                // row already receives its small share.
                int rowCorrection = CalculateCorrection(totalVerticalDisplacement, rowModuleCount, modulesCount);

                // Columns.
                for (double currenColumnPoint = barcodeStart.X; currenColumnPoint < barcodeEnd.X; currenColumnPoint += singleModuleWidth)
                {
                    // Caps the grid at modulesCount by modulesCount even when the stepping loops
                    // would run past it, so the list can form a perfect square.
                    if (rowModuleCount <= modulesCount && columnModuleCount < modulesCount)
                    {
                        RadPoint leftTopPoint = new RadPoint(currenColumnPoint, currenRowPoint);
                        RadPoint rightTopPoint = new RadPoint(currenColumnPoint + singleModuleWidth, currenRowPoint);
                        RadPoint leftBottomPoint = new RadPoint(currenColumnPoint, currenRowPoint + singleModuleWidth);
                        RadPoint rightBottomPoint = new RadPoint(currenColumnPoint + singleModuleWidth, currenRowPoint + singleModuleWidth);
                        columnModuleCount++;
                        int columnCorrection = CalculateCorrection(totalHorizontalDisplacement, columnModuleCount, modulesCount);
                        // The sample point is the cell centre plus both corrections; a point
                        // outside the pixel matrix is skipped, which leaves the list short of a
                        // square and makes Decode reject it.
                        if (this.PixelMatrix.GetLength(0) > currenRowPoint + singleModuleWidthHalved + rowCorrection && this.PixelMatrix.GetLength(1) > (currenColumnPoint + singleModuleWidthHalved + columnCorrection))
                        {
                            // The matrix is indexed row first, and a light pixel at the sample
                            // point makes the whole module white; the four corner points are
                            // stored on the module, but only its color is used in this decoder.
                            ModuleColor color = BarcodeDecoder.IsPixelLight(this.PixelMatrix[(int)(currenRowPoint + singleModuleWidthHalved + rowCorrection), (int)(currenColumnPoint + singleModuleWidthHalved + columnCorrection)]) ? ModuleColor.White : ModuleColor.Black;
                            Module2D actual = new Module2D(color, singleModuleWidth, leftTopPoint, rightTopPoint, leftBottomPoint, rightBottomPoint);
                            barcodeModules.Add(actual);
                        }
                    }
                }
            }

            return barcodeModules;
        }
    }
}
