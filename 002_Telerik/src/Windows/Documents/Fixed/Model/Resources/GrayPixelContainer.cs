/*
 * Stores an image's pixels as one gray byte each, so the byte array length equals the pixel count;
 * colors are reduced to their gray component when written and rebuilt from that byte when read.
 */
using Telerik.Windows.Documents.Core.Imaging;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal class GrayPixelContainer : PixelContainer
    {
        /// <summary>
        /// Next write position for Add; it starts at zero and advances one per call, and
        /// SetColorToIndex leaves it unchanged.
        /// </summary>
        private int index;

        public GrayPixelContainer(int pixelCount)
            : base(pixelCount)
        {
            this.index = 0;
        }

        public override ImageDecodedDataType DataType
        {
            get
            {
                return ImageDecodedDataType.Gray;
            }
        }

        public override int PixelCount
        {
            get
            {
                // This holds because the constructor passes pixelCount as the byte capacity: 100
                // pixels give a 100-byte array.
                return this.Array.Length;
            }
        }

        public override void Add(Color color)
        {
            byte gray = color.GetGrayComponent();
            this.Array[this.index] = gray;
            // Once index reaches the array length, the next Add throws IndexOutOfRangeException.
            this.index++;
        }

        public override Color GetColorFromIndex(int index)
        {
            byte gray = this.Array[index];
            return Color.FromGray(gray);
        }

        public override void SetColorToIndex(Color color, int index)
        {
            this.Array[index] = color.GetGrayComponent();
        }
    }
}
