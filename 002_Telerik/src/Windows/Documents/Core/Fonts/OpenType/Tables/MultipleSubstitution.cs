using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// A <see cref="T:Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation.Lookup"/> subtable that substitutes single glyphs to sequence of glyphs. 
    /// </summary>
    internal abstract class MultipleSubstitution : SubTable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultipleSubstitution"/> class.
        /// </summary>
        /// <param name="fontFile">
        /// The <see cref="T:Telerik.Windows.Documents.Core.Fonts.OpenType.OpenTypeFontSourceBase"/>.
        /// </param>
        protected MultipleSubstitution(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Creates a <see cref="MultipleSubstitution"/> with the specified format. 
        /// </summary>
        /// <param name="fontSource">The font file.</param>
        /// <param name="format">The format.</param>
        internal static MultipleSubstitution CreateMultipleSubstitutionTable(OpenTypeFontSourceBase fontSource, ushort format)
        {
            if (format == 1)
            {
                return new Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables.MultipleSubstFormat1(fontSource);
            }
            else
            {
                throw new System.ArgumentException(string.Format("Wrong MultipleSubstitution format: {0}", format));
            }
        }
    }
}
