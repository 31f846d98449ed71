/*
 * Abstract base for alternate substitution subtables, with a factory that chooses the subclass
 * from the format number. Format 1 is the only one handled. Any other value throws an
 * ArgumentException whose message names the rejected format.
 */
using System;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    abstract class AlternateSubstitution : SubTable
    {
        public AlternateSubstitution(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        internal static AlternateSubstitution CreateAlternateSubstitutionTable(OpenTypeFontSourceBase fontSource, ushort format)
        {
            if (format == 1)
            {
                return new AlternateSubstFormat1(fontSource);
            }
            else
            {
                throw new ArgumentException(string.Format("Wrong AlternateSubstitution format: {0}", format));
            }
        }
    }
}
