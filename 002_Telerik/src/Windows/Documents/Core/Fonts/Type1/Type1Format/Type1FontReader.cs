/*
 * Reads Type 1 font data through the PostScript reader base; StripData decides whether input must
 * first pass through the PFB reader.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format
{
    using Telerik.Windows.Documents.Core.PostScript;
    using Telerik.Windows.Documents.Core.PostScript.Converters;
    using Telerik.Windows.Documents.Core.PostScript.Data;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Pfb;

    internal class Type1FontReader : PostScriptReader
    {
        public Type1FontReader(byte[] data)
            : base(data)
        {
        }

        public static byte[] StripData(byte[] data)
        {
            // Only the first byte is checked; any other input comes back as the same array, and an
            // empty array fails here on data[0].
            if (Characters.IsValidHexCharacter(data[0]))
            {
                PfbFontReader reader = new PfbFontReader();
                return reader.ReadData(data);
            }

            return data;
        }
    }
}
