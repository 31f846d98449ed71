/*
 * Holds a CMap's parsed content: per-code mappings to CIDs, notdef CIDs and Unicode strings, plus
 * code space, CID, notdef and Unicode ranges, with the CMap name, type and CID system info as
 * PdfProperty values. The three range collections are SortedList instances keyed by the range
 * itself, so they stay ordered by that range type's comparison, while UnicodeRanges is a plain
 * List kept in insertion order. Each collection is filled through its own Add method.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal interface ICMapTable
    {
        Dictionary<CharCode, int> CharCodeToCidMappings { get; }

        Dictionary<CharCode, int> CharCodeToNotDefCidMappings { get; }

        Dictionary<CharCode, string> CharCodeToUnicodeMappings { get; }

        SortedList<CidCharCodeRange, CidCharCodeRange> CidCharCodeRanges { get; }

        PdfProperty<CidSystemInfo> CidSystemInfo { get; }

        PdfProperty<string> CMapName { get; }

        PdfProperty<int> CMapType { get; }

        SortedList<CodeSpaceRange, CodeSpaceRange> CodeSpaceRanges { get; }

        SortedList<CidCharCodeRange, CidCharCodeRange> NotDefCharCodeRanges { get; }

        List<UnicodeCharCodeRange> UnicodeRanges { get; }

        void AddCharCodeToCidMapping(CharCode code, int cid);

        void AddCharCodeToNotDefCidMapping(CharCode code, int notDefCid);

        void AddCharCodeToUnicodeMapping(CharCode code, string unicode);

        void AddCidCharCodeRange(CidCharCodeRange range);

        void AddCodeSpaceRange(CodeSpaceRange range);

        void AddNotDefCidCharCodeRange(CidCharCodeRange range);

        /// <summary>
        /// Both Unicode range methods take a start code, an end code and a list of strings.
        /// </summary>
        void AddUnicodeRange(CharCode start, CharCode end, List<string> unicodeStrings);

        void AddUnicodeRangeArray(CharCode start, CharCode end, List<string> unicodeStrings);
    }
}
