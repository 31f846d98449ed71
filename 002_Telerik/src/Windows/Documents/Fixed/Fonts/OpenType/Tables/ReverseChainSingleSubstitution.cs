/*
 * Base for reverse chaining single substitution subtables, with a factory that maps a format
 * number, already read by the caller, to its subclass. Format 1 yields an unread
 * ReverseChainSingleSubstFormat1, so the caller must still call Read; any other format throws an
 * ArgumentException.
 */
using System;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    /// <summary>
    /// Reverse chaining contextual  single substitution (GSub Lookup type 8)
    /// </summary>
    internal abstract class ReverseChainSingleSubstitution : SubTable
    {  
        protected ReverseChainSingleSubstitution(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        internal static ReverseChainSingleSubstitution CreateReverseChainingContextSingleTable(OpenTypeFontSourceBase fontSource, ushort format)
        {
            if (format == 1)
            {
                return new ReverseChainSingleSubstFormat1(fontSource);
            }

            throw new ArgumentException(string.Format("Wrong ReverseChainingContextSingle format: {0}", format));
        }
    }
}
