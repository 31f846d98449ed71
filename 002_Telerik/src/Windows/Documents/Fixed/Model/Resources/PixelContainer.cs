/*
 * Base for decoded pixel buffers backed by one byte array; subclasses decide how PixelCount
 * follows from that array and how colors are appended, written or read by index.
 */
using System;
using Telerik.Windows.Documents.Core.Imaging;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal abstract class PixelContainer
    {
        private readonly byte[] array;

        /// <summary>
        /// The argument counts bytes; GrayPixelContainer passes its pixel count here because it
        /// stores one byte per pixel.
        /// </summary>
        public PixelContainer(int byteCapacity)
            : this(new byte[byteCapacity])
        {
        }

        /// <summary>
        /// The array is kept by reference, so writes through Array reach the caller's array.
        /// </summary>
        public PixelContainer(byte[] array)
        {
            this.array = array;
        }

        public abstract ImageDecodedDataType DataType { get; }

        public byte[] Array
        {
            get
            {
                return this.array;
            }
        }

        public abstract int PixelCount { get; }

        public abstract void SetColorToIndex(Color color, int index);

        public abstract Color GetColorFromIndex(int index);

        public abstract void Add(Color color);
    }
}
