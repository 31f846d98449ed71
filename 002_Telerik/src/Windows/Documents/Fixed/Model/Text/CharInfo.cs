/*
 * Pairs a character code with the Unicode text it maps to, and treats two pairs as equal only when
 * both the code and the text match.
 */
using System;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Text
{
    internal class CharInfo
    {
        private readonly string unicode;
        private readonly CharCode charCode;

        internal CharInfo(string unicodeString, CharCode charCode)
        {
            // Only charCode is checked; a null Unicode string is accepted.
            Guard.ThrowExceptionIfNull(charCode, "charCode");

            this.unicode = unicodeString;
            this.charCode = charCode;
        }

        /// <summary>
        /// A code point above 0xFFFF becomes a two-char surrogate pair, for example 0x1F600;
        /// ConvertFromUtf32 throws for surrogate values or values beyond 0x10FFFF, and a uint above
        /// int.MaxValue casts to a negative int, which also throws.
        /// </summary>
        internal CharInfo(uint unicode, CharCode charCode)
            : this(char.ConvertFromUtf32((int)unicode), charCode)
        {
        }

        public CharCode CharCode
        {
            get
            {
                return this.charCode;
            }
        }

        public string Unicode
        {
            get
            {
                return this.unicode;
            }
        }

        /// <summary>
        /// Hashes only the code number, so infos with the same code but different text share a hash
        /// while Equals still tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return this.CharCode.Code;
        }

        public override bool Equals(object obj)
        {
            CharInfo charInfo = obj as CharInfo;
            if (charInfo == null)
            {
                return false;
            }

            return this.CharCode.Equals(charInfo.CharCode) && this.Unicode == charInfo.Unicode;
        }
    }
}
