/*
 * Font file contract exposing global subroutines and its reader, reading tables, and looking up
 * strings by ushort ID.
 */
using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat;
using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat.CFFTables;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Core.Fonts.Type1
{
    /// <summary>
    /// Defines the <see cref="TYPE1"/> font file structure.
    /// </summary>
    internal interface ICFFFontFile
    {
        SubrsIndex GlobalSubrs { get; }

        CFFFontReader Reader { get; }
        void ReadTable(CFFTable table);

        /// <summary>
        /// Writes through the given writer, also receiving the list of used character IDs.
        /// </summary>
        void Write(CFFFontWriter writer, List<uint> usedCharIDs);

        string ReadString(ushort sid);
    }
}
