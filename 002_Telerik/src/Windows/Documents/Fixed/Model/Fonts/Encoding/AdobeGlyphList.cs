using System.Collections.Generic;
using System.Text;
using Telerik.Windows.Documents.Fixed.Model.ExportFilters.Pdf;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal static partial class AdobeGlyphList
    {
        /// <summary>
        /// Keys are lists of glyph names and values are single characters.
        /// </summary>
        private static readonly AdobeGlyphListValueMapper<List<string>, char> mapper;

        static AdobeGlyphList()
        {
            // Created before Initialize runs, so the mapper already exists when Initialize uses
            // it.
            mapper = new AdobeGlyphListValueMapper<List<string>, char>();
            Initialize();
        }
    }
}
