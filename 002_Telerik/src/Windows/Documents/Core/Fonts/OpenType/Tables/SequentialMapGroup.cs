/*
 * Holds one read-only triple: a start character code, an end character code and a start glyph ID,
 * all fixed at construction.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal class SequentialMapGroup
    {
        private readonly uint startCharCode;
        private readonly uint endCharCode;
        private readonly uint startGlyphID;

        /// <summary>
        /// Under the OpenType cmap convention, a group (0x41, 0x5A, 36) maps 0x43 to 36 + (0x43 -
        /// 0x41) = 38.
        /// </summary>
        public SequentialMapGroup(uint startCharCode, uint endCharCode, uint startGlyphID)
        {
            this.startCharCode = startCharCode;
            this.endCharCode = endCharCode;
            this.startGlyphID = startGlyphID;
        }

        public uint StartCharCode
        {
            get
            {
                return this.startCharCode;
            }
        }

        public uint EndCharCode
        {
            get
            {
                return this.endCharCode;
            }
        }

        public uint StartGlyphID
        {
            get
            {
                return this.startGlyphID;
            }
        }
    }
}
