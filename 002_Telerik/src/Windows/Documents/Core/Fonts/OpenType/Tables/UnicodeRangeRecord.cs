/*
 * Holds a fixed start Unicode value and a count of additional values. Both are set only by the
 * constructor and are read-only after that.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal class UnicodeRangeRecord
    {
        private readonly uint startUnicodeValue;
        private readonly sbyte additionalCount;

        /// <summary>
        /// The count is an sbyte, so it holds only -128 to 127; a raw byte above 127 passed through
        /// a cast would appear negative.
        /// </summary>
        public UnicodeRangeRecord(uint startUnicodeValue, sbyte additionalCount)
        {
            this.startUnicodeValue = startUnicodeValue;
            this.additionalCount = additionalCount;
        }

        public uint StartUnicodeValue
        {
            get
            {
                return this.startUnicodeValue;
            }
        }

        public sbyte AdditionalCount
        {
            get
            {
                return this.additionalCount;
            }
        }
    }
}
