/*
 * Extends the byte and bit reader to read the next JPEG marker and a sequence of tables of a
 * requested type.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Core.Imaging.Jpeg.Markers;
using Telerik.Windows.Documents.Core.Imaging.Jpeg.Tables;
using Telerik.Windows.Documents.Core.Imaging.Jpeg.Utils;

namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Decoder
{
    internal interface IJpegReader : IReader
    {
        JpegMarker ReadNextJpegMarker();

        /// <summary>
        /// T needs a public parameterless constructor.
        /// </summary>
        IEnumerable<T> ReadJpegTables<T>() where T : JpegTable, new();
    }
}
