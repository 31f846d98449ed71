/*
 * JPEG encoding kinds: baseline, progressive, or not supported.
 */
using System.Diagnostics.CodeAnalysis;

namespace Telerik.Windows.Documents.Core.Imaging.Jpeg
{
    public enum JpegEncodingType
    {
        /// <summary>
        /// Suppresses the code analysis spelling rule for the Dct abbreviation, here and on the
        /// next member.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dct")]
        BaselineDct,
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dct")]
        ProgressiveDct,
        NotSupported
    }
}
