/*
 * Writes CFF font values on top of WriterBase: unsigned integers 1 to 4 bytes wide, offsets whose
 * width is chosen at run time, and UTF-8 text. WriteOffset routes each width to the matching
 * fixed-width writer.
 */
using System;
using System.Text;
using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat.Data;
using ByteLength = System.Byte;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat
{
    /// <summary>
    /// A <see cref="WriterBase"/> class for writing CFF Font data.
    /// </summary>
    class CFFFontWriter : Telerik.Windows.Documents.Utilities.WriterBase
    {
        internal void WriteCard8(byte byteToWrite) // byte: 0 - 255
        {
            base.Write(byteToWrite);
        }

        internal void WriteCard16(ushort value)
        {
            // BitConverter.GetBytes gives the bytes in machine order, and WriteBE gets them with
            // the count to emit (2, 3 or 4), so WriteCard24 reuses the four-byte array of a uint.
            this.WriteBE(BitConverter.GetBytes(value), 2);
        }

        internal void WriteCard24(uint value)
        {
            this.WriteBE(BitConverter.GetBytes(value), 3);
        }

        internal void WriteCard32(uint value)
        {
            WriteBE(BitConverter.GetBytes(value), 4);
        }

        internal void WriteOffSize(byte offSize)
        {
            this.WriteCard8(offSize);
        }

        internal void WriteOffset(ByteLength offsetSize, uint offset)
        {
            // The offset is narrowed by an unchecked cast, so the caller's offsetSize must be wide
            // enough: offset 300 with size 1 writes (byte)300 = 44.
            switch (offsetSize)
            {
                case 1:
                    this.WriteCard8((byte)offset);
                    break;
                case 2:
                    this.WriteCard16((ushort)offset);
                    break;
                case 3:
                    this.WriteCard24(offset);
                    break;
                case 4:
                    this.WriteCard32(offset);
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        internal void WriteString(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            // Only the encoded bytes are written; no length or terminator is added here.
            this.Write(bytes, bytes.Length);
        }
    }
}
