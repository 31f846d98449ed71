/*
 * JPEG input reader with byte, 4-bit, 8-bit, 16-bit and bit-level reads, plus position, seeking,
 * peeking, restarting and releasing resources. Peek's skip argument defaults to 0.
 */
using System.IO;

namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Utils
{
    internal interface IReader
    {
        long Length { get; }

        bool EndOfFile { get; }

        long Position { get; }

        byte Read();

        byte Read4();

        byte Read8();

        ushort Read16();

        int ReadBit();

        int ReceiveAndExtend(int length);

        int Read(byte[] buffer, int count);

        int Receive(int length);

        void Seek(long offset, SeekOrigin origin);

        byte Peek(int skip = 0);

        void Restart();

        void FreeResources();
    }
}
