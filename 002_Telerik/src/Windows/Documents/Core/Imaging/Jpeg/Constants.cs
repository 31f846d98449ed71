/*
 * JPEG block dimensions and a table count.
 */
using System.Diagnostics.CodeAnalysis;

namespace Telerik.Windows.Documents.Core.Imaging.Jpeg
{
    internal static class Constants
    {
        public const int BlockWidth = 8;

        public const int BlockHeight = 8;

        /// <summary>
        /// 8 × 8 gives 64 samples per block.
        /// </summary>
        public const int BlockSize = BlockWidth * BlockHeight;

        public const int TablesCount = 4;
    }
}
