/*
 * Abstract base for simple PDF fonts that maps character codes to widths, glyph ids and Unicode
 * values using the FirstChar, LastChar, Widths and Encoding properties. A width comes from the
 * Widths array when the code falls inside it; otherwise the subclass's GetActualWidth supplies it.
 * Unicode-to-glyph lookups try the encoding's Differences glyph names through the Adobe glyph list
 * before falling back to the base class. Code-to-Unicode lookups try Differences, then a MacRoman
 * or WinAnsi base encoding, then the base class. Equals and GetHashCode cover these properties,
 * and Widths is compared element by element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding;
using Telerik.Windows.Documents.Fixed.Model.Text;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    /// <summary>
    /// Represents a simple PDF font: a font dictionary whose Subtype value is Type1, MMType1, TrueType, or Type3 (Type 1 Fonts).
    /// </summary>
    internal abstract class SimpleFont : FontBase
    {
        /// <summary>
        /// FirstChar is the character code that Widths[0] describes, so each width sits at the
        /// index code minus FirstChar.
        /// </summary>
        internal readonly PdfProperty<int> FirstChar;
        internal readonly PdfProperty<int> LastChar;
        internal readonly PdfProperty<int[]> Widths;
        internal readonly PdfProperty<SimpleEncoding> Encoding;

        internal SimpleFont(string name, IFontSource fontSource)
            : base(name, fontSource)
        {
            this.FirstChar = new PdfProperty<int>();
            this.LastChar = new PdfProperty<int>();
            this.Widths = new PdfProperty<int[]>();
            this.Encoding = new PdfProperty<SimpleEncoding>();
        }

        /// <summary>
        /// For example, with FirstChar 32 and 95 widths, code 65 gives index 33 and returns
        /// Widths[33]. Code 20 gives -12, and code 200 gives 168, which is past the end, so both
        /// fall through to GetActualWidth. GetActualWidth is also used when FirstChar or Widths is
        /// unset.
        /// </summary>
        internal override double GetWidthOverride(CharCode charCode)
        {
            if (this.FirstChar.HasValue
                && this.Widths.HasValue)
            {
                int widthsIndex = charCode.Code - this.FirstChar.Value;
                if (0 <= widthsIndex && widthsIndex < this.Widths.Value.Length)
                {
                    return this.Widths.Value[widthsIndex];
                }
            }

            return this.GetActualWidth(charCode);
        }

        protected abstract double GetActualWidth(CharCode charCode);

        /// <summary>
        /// A Differences match wins over the base lookup. The found glyph id is wrapped as a
        /// single-byte CharCode for the returned CharInfo.
        /// </summary>
        internal override bool TryGetCharInfo(uint unicode, out CharInfo charInfo)
        {
            ushort glyphId;
            if (this.TryGetGlyphIdFromFontEncodingDifferences(unicode, out glyphId))
            {
                charInfo = new CharInfo(unicode, new CharCode((byte)glyphId));
                return true;
            }

            return base.TryGetCharInfo(unicode, out charInfo);
        }

        internal override bool TryGetGlyphId(uint unicode, out ushort glyphId)
        {
            if (this.TryGetGlyphIdFromFontEncodingDifferences(unicode, out glyphId))
            {
                return true;
            }

            return base.TryGetGlyphId(unicode, out glyphId);
        }

        /// <summary>
        /// The code point is cast to char, and every Adobe glyph name for it is tried in list
        /// order. The first name that the Differences ranges resolve sets glyphId. When the
        /// encoding or its Differences is unset, or no name matches, the method returns false.
        /// </summary>
        internal virtual bool TryGetGlyphIdFromFontEncodingDifferences(uint unicode, out ushort glyphId)
        {
            bool glyphIdFound = false;
            glyphId = 0;

            if (this.Encoding.HasValue && this.Encoding.Value.Differences.HasValue)
            {
                List<string> glyphNamesForCharCode = AdobeGlyphList.GetNames((char)unicode);
                DifferencesRanges differencesRanges = this.Encoding.Value.Differences.Value;

                foreach (string glyphNameForCharCode in glyphNamesForCharCode)
                {
                    if (differencesRanges.TryGetGlyphId(glyphNameForCharCode, out glyphId))
                    {
                        glyphIdFound = true;
                        break;
                    }
                }
            }

            return glyphIdFound;
        }

        public override bool Equals(object obj)
        {
            SimpleFont simpleFont = obj as SimpleFont;
            if (simpleFont == null)
            {
                return false;
            }

            // Widths count as equal when both are unset, when both are set to null, or when both
            // hold arrays with the same elements in the same order. Any other mix makes the fonts
            // unequal.
            bool widthsAreNull = !this.Widths.HasValue && !simpleFont.Widths.HasValue;
            bool otherWidthsArrayIsNull = this.Widths.HasValue && this.Widths.Value == null && simpleFont.Widths.HasValue && simpleFont.Widths.Value == null;
            bool thisWidthsArrayIsNull = this.Widths.HasValue && this.Widths.Value != null && simpleFont.Widths.HasValue && simpleFont.Widths.Value != null;
            bool widthsAreEqual = widthsAreNull || otherWidthsArrayIsNull || (thisWidthsArrayIsNull && this.Widths.Value.SequenceEqual(simpleFont.Widths.Value));

            bool fontsAreEqual = base.Equals(obj)
                    && this.FirstChar.Equals(simpleFont.FirstChar)
                    && this.LastChar.Equals(simpleFont.LastChar)
                    && widthsAreEqual
                    && this.Encoding.Equals(simpleFont.Encoding);
            return fontsAreEqual;
        }

        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();

            hashCode *= 23;
            hashCode += this.FirstChar.GetHashCode();

            hashCode *= 23;
            hashCode += this.LastChar.GetHashCode();

            hashCode *= 23;
            // The widths are folded from a seed of 17 as h * 23 + w in unchecked arithmetic, so
            // equal arrays hash alike. An unset or null Widths adds 0.
            hashCode += this.Widths.HasValue && this.Widths.Value != null ? this.Widths.Value.Aggregate(17, (h, w) => unchecked(h * 23 + w)) : 0;

            hashCode *= 23;
            hashCode += this.Encoding.GetHashCode();

            hashCode *= 23;
            hashCode += this.ToUnicode.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// One id is added for each input character, in input order. Each id comes from mapping the
        /// character code to Unicode and then looking that Unicode up as a glyph id.
        /// </summary>
        internal override List<uint> GetUsedCharsIDs(IEnumerable<CharInfo> usedCharacters)
        {
            List<uint> usedOriginalIDs = new List<uint>();

            foreach (CharInfo charInfo in usedCharacters)
            {
                char unicode = this.GetToUnicode(charInfo.CharCode);
                ushort glyphId;
                this.TryGetGlyphId(unicode, out glyphId);
                usedOriginalIDs.Add(glyphId);
            }

            return usedOriginalIDs;
        }

        /// <summary>
        /// Differences entries take priority over the base encoding name. A name only yields a
        /// result when the Adobe glyph list maps it to a char; otherwise the base class decides.
        /// </summary>
        internal override char GetToUnicode(CharCode code)
        {
            string name;
            if (this.TryGetGlyphNameFromEncodingDifferences(code.Code, out name) || SimpleFont.TryGetNameFromPredefinedEncoding(this.Encoding, code.Code, out name))
            {
                char unicode;
                if (AdobeGlyphList.TryGetUnicode(name, out unicode))
                {
                    return unicode;
                }
            }

            return base.GetToUnicode(code);
        }

        /// <summary>
        /// Ranges are checked in enumeration order, and the first range whose inclusive bounds hold
        /// the code supplies the name.
        /// </summary>
        internal static bool TryGetGlyphNameFromEncodingDifferences(int code, DifferencesRanges differencesRanges, out string name)
        {
            foreach (DifferencesRange range in differencesRanges)
            {
                if (SimpleFont.IsWithinRange(code, range))
                {
                    name = range.GetName(code);
                    return true;
                }
            }

            name = null;
            return false;
        }

        /// <summary>
        /// Only the exact names MacRomanEncoding and WinAnsiEncoding are recognised, and the code
        /// indexes straight into that encoding's name table. Any other name, including null,
        /// returns false with a null name.
        /// </summary>
        internal static bool TryGetNameFromPredefinedEncoding(string encodingName, int code, out string name)
        {
            bool encodingNameFound = false;

            name = null;
            if (encodingName == "MacRomanEncoding")
            {
                string[] names = PredefinedSimpleEncoding.MacRomanEncoding.GetNames();
                name = names[code];
                encodingNameFound = true;
            }
            else if (encodingName == "WinAnsiEncoding")
            {
                string[] names = PredefinedSimpleEncoding.WinAnsiEncoding.GetNames();
                name = names[code];
                encodingNameFound = true;
            }

            return encodingNameFound;
        }

        private bool TryGetGlyphNameFromEncodingDifferences(int code, out string name)
        {
            bool hasDifferences = this.Encoding.HasValue
                        && this.Encoding.Value.Differences.HasValue;

            if (hasDifferences)
            {
                return SimpleFont.TryGetGlyphNameFromEncodingDifferences(code, this.Encoding.Value.Differences.Value, out name);
            }

            name = null;
            return false;
        }

        /// <summary>
        /// When the encoding is unset, the result is false with a null name; otherwise the check
        /// goes by the encoding's BaseEncodingName.
        /// </summary>
        private static bool TryGetNameFromPredefinedEncoding(PdfProperty<SimpleEncoding> encoding, int code, out string name)
        {
            name = null;
            bool encodingNameFound = false;
            if (encoding.HasValue)
            {
                return TryGetNameFromPredefinedEncoding(encoding.Value.BaseEncodingName, code, out name);
            }

            return encodingNameFound;
        }

        /// <summary>
        /// Both ends are inclusive: a range from 65 to 67 matches 65, 66 and 67.
        /// </summary>
        private static bool IsWithinRange(int code, DifferencesRange range)
        {
            return range.StartCharCode <= code && code <= range.EndCharCode;
        }
    }
}
