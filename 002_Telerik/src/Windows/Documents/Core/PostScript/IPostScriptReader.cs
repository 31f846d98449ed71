/*
 * Byte reader with an end-of-file check and peek; Read's line-feed flag defaults to true.
 */
using Telerik.Windows.Documents.Flow.Core.Utilities;

namespace Telerik.Windows.Documents.Core.PostScript
{
    internal interface IPostScriptReader
    {
        bool EndOfFile { get; }

        byte Peek(int skip = 0);

        byte Read(bool appendLineFeed = true);
    }
}
