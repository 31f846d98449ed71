/*
 * Keeps a glyph-name-to-character dictionary and a character-to-names dictionary in step through
 * AddPair, the only method that writes either of them.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding 
{
    internal class AdobeGlyphListValueMapper<TFrom, TTo> where TFrom : List<string>
    {
        protected readonly Dictionary<string, char> nameToChar;
        protected readonly Dictionary<char, List<string>> charToName;

        public AdobeGlyphListValueMapper()
        {
            this.nameToChar = new Dictionary<string, char>();
            this.charToName = new Dictionary<char, List<string>>();
        }

        /// <summary>
        /// A repeated name overwrites its character in the first dictionary but is appended again
        /// to that character's list, so a list can hold the same name twice.
        /// </summary>
        public void AddPair(string from, char ch)
        {
            this.nameToChar[from] = ch;

            if (this.charToName.ContainsKey(ch))
            {
                this.charToName[ch].Add(from);
            }
            else
            {
                this.charToName[ch] = new List<string>() { from };
            }
        }

        /// <summary>
        /// Indexes the dictionary directly, so an unregistered character throws
        /// KeyNotFoundException; AdobeGlyphList.GetNames tests ContainsChar first.
        /// </summary>
        public List<string> GetNames(char value)
        {
            var result = this.charToName[value];
            return result;
        }

        public bool ContainsName(string name)
        {
            return this.nameToChar.ContainsKey(name);
        }

        public bool ContainsChar(char ch)
        {
            return this.charToName.ContainsKey(ch);
        }

        /// <summary>
        /// Scans every pair; an unregistered name yields '\0', the default value.
        /// </summary>
        public char GetChar(string name)
        {
            var result = this.nameToChar.FirstOrDefault(f => f.Key.Equals(name)).Value;
            return result;
        }
    }
}
