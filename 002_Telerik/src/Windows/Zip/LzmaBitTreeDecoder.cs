/*
 * Decodes LZMA bit-tree symbols of a fixed bit count, with one adaptive probability model per tree
 * node; node 1 is the root and index 0 is unused.
 */
namespace Telerik.Windows.Zip
{
    internal class LzmaBitTreeDecoder
    {
        private LzmaRangeBitDecoder[] models;
        private int bitLevels;

        public LzmaBitTreeDecoder(int levels)
        {
            this.bitLevels = levels;
            this.models = new LzmaRangeBitDecoder[1 << this.bitLevels];
        }

        public static uint ReverseDecode(LzmaRangeBitDecoder[] models, uint startIndex, LzmaRangeDecoder rangeDecoder, int numBitLevels)
        {
            uint m = 1;
            uint symbol = 0;

            if (rangeDecoder.CheckInputRequired(numBitLevels, false))
            {
                for (int bitIndex = 0; bitIndex < numBitLevels; bitIndex++)
                {
                    uint bit = models[startIndex + m].Decode(rangeDecoder);
                    if (rangeDecoder.InputRequired)
                    {
                        break;
                    }

                    m <<= 1;
                    m += bit;
                    // Bits are read least significant first, so bits 1, 0, 1 give symbol 1 + 0 + 4
                    // = 5. If the decoder runs out of input, the loop stops and returns the bits
                    // gathered so far.
                    symbol |= bit << bitIndex;
                }
            }

            return symbol;
        }

        public void Init()
        {
            int numModels = 1 << this.bitLevels;
            for (uint i = 1; i < numModels; i++)
            {
                this.models[i].Init();
            }
        }

        public uint Decode(LzmaRangeDecoder rangeDecoder)
        {
            uint m = 1;

            if (rangeDecoder.CheckInputRequired(this.bitLevels, false))
            {
                for (int bitIndex = this.bitLevels; bitIndex > 0; bitIndex--)
                {
                    // Walks down from the root, most significant bit first; with 3 levels and bits
                    // 1, 0, 1, m goes 1, 3, 6, 13 and the result is 13 - 8 = 5.
                    m = (m << 1) + this.models[m].Decode(rangeDecoder);
                }
            }

            return m - ((uint)1 << this.bitLevels);
        }

        public uint ReverseDecode(LzmaRangeDecoder rangeDecoder)
        {
            uint symbol = ReverseDecode(this.models, 0, rangeDecoder, this.bitLevels);
            return symbol;
        }
    }
}
