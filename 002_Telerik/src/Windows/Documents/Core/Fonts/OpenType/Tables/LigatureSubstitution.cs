/*
 * Abstract base for ligature substitution subtables, whose static factory maps a format number to
 * a concrete subtable: format 1 yields LigatureSubstFormat1, and any other format throws
 * ArgumentException.
 */
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal abstract class LigatureSubstitution : SubTable
    {
        public LigatureSubstitution(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        internal static LigatureSubstitution CreateLigatureSubstitutionTable(OpenTypeFontSourceBase fontSource, ushort format)
        {
            if (format == 1)
            {
                return new Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables.LigatureSubstFormat1(fontSource);
            }
            else
            {
                // An unknown format throws here rather than returning null, unlike the Name and
                // MaxProfile readers, so callers must catch it.
                throw new System.ArgumentException(string.Format("Wrong LigatureSubstitution format: {0}", format));
            }
        }
    }
}
