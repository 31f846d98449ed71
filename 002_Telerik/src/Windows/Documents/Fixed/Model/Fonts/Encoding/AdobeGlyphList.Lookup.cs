/*
 * Maps between Adobe glyph names and single characters through one shared two-way table, and
 * decodes glyph names that the table lacks. RegisterPair fills the table, while GetNames,
 * IsSupportedPdfName and TryGetUnicode read it. TryGetUnicode trims a name to its base part, then
 * TryGetUnicodeForName tries the table and falls back to parsing the "uni" and "u" hex forms
 * through ParseHex.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    /// <summary>
    /// https://github.com/adobe-type-tools/agl-aglfn/blob/master/glyphlist.txt
    /// </summary>
    internal static partial class AdobeGlyphList
    {
        private static readonly AdobeGlyphListValueMapper<List<string>, char> mapper = new AdobeGlyphListValueMapper<List<string>, char>();

        /// <summary>
        /// Characters with no registered name get a fresh one-item list holding ".notdef", while
        /// registered ones get the mapper's own stored list.
        /// </summary>
        public static List<string> GetNames(char ch)
        {
            if (mapper.ContainsChar(ch))
            {
                return mapper.GetNames(ch);
            }

            List<string> result = new List<string>(1);
            result.Add(".notdef");
            return result;
        }

        public static bool IsSupportedPdfName(string name)
        {
            return mapper.ContainsName(name);
        }

        public static bool TryGetUnicode(string names, out char charCode)
        {
            charCode = '\0';
            bool result = false;

            if (names != null && 
                names != ".notdef")
            {
                // Only a dot after the first position cuts off a suffix, and only the part before
                // the first underscore is looked up; for example "f_i.alt" becomes "f_i" and then
                // "f".
                int pointPosition = names.IndexOf('.');
                if (pointPosition > 0)
                {
                    names = names.Substring(0, pointPosition);
                }

                string[] split = names.Split('_');
                if (split.Length > 0)
                {
                    result = TryGetUnicodeForName(split[0], out charCode);
                }
            }

            return result;
        }

        private static char ParseHex(string hex)
        {
            int intValue;
            char result;

            try
            {
                // Text that int.Parse rejects, an empty string included, makes the result '\0'
                // instead of an exception.
                intValue = int.Parse(hex, System.Globalization.NumberStyles.HexNumber);
                result = (char)intValue;
            }
            catch (Exception)
            {
                result = '\0';
            }

            return result;
        }

        private static bool TryGetUnicodeForName(string name, out char charCode)
        {
            bool result = false;
            charCode = '\0';

            if (mapper.ContainsName(name))
            {
                charCode = mapper.GetChar(name);
                result = true;
            }
            else if (name.StartsWith("uni"))
            {
                // Only the four hex digits right after "uni" are read, so "uni00410042" yields
                // 'A'; fewer than four digits leaves the result false.
                int firstPart = 0;
                name = name.Substring(3);

                if (firstPart + 4 <= name.Length)
                {
                    charCode = ParseHex(name.Substring(firstPart, 4));
                    result = true;
                }
            }
            else if (name.StartsWith("u"))
            {
                charCode = ParseHex(name.Substring(1, name.Length - 1));
                result = true;
            }

            return result;
        }

        private static void RegisterPair(string name, char ch)
        {
            mapper.AddPair(name, ch);
        }
    }
}
