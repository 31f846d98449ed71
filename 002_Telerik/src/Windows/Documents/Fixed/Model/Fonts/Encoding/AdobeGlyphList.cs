/*
 * Creates the glyph-list mapper once, when the class is first used, then runs Initialize.
 */
using System.Collections.Generic;
using System.Text;
using Telerik.Windows.Documents.Fixed.Model.ExportFilters.Pdf;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal static partial class AdobeGlyphList
    {
        static AdobeGlyphList()
        {
            mapper = new AdobeGlyphListValueMapper<List<string>, char>();
            // Called after the assignment, so mapper is already set when Initialize runs.
            Initialize();
        }
    }
}
