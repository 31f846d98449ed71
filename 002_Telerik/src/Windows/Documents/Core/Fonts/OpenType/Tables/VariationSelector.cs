/*
 * Holds a variation selector value and two 32-bit offsets, all fixed at construction. It also
 * holds the Ranges and UvsMappings lists, which the constructor creates empty and never fills.
 * Their setters are internal, so code in the same assembly can replace either list.
 */
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal class VariationSelector
    {
        private readonly uint varSelector;
        private readonly uint defaultUVSOffset;
        private readonly uint nonDefaultUVSOffset;

        public VariationSelector(
            uint varSelector,
            uint defaultUVSOffset,
            uint nonDefaultUVSOffset)
        {
            this.varSelector = varSelector;
            this.defaultUVSOffset = defaultUVSOffset;
            this.nonDefaultUVSOffset = nonDefaultUVSOffset;

            // Both lists are created here, so they are never null unless an internal setter later
            // assigns null.
            this.Ranges = new List<UnicodeRangeRecord>();
            this.UvsMappings = new List<UvsMappingRecord>();
        }

        public uint VarSelector
        {
            get
            {
                return this.varSelector;
            }
        }

        public uint DefaultUVSOffset
        {
            get
            {
                return this.defaultUVSOffset;
            }
        }

        public uint NonDefaultUVSOffset
        {
            get
            {
                return this.nonDefaultUVSOffset;
            }
        }

        /// <summary>
        /// The lists start empty, so any code that reads them before they are filled sees no ranges
        /// and no mappings.
        /// </summary>
        public List<UnicodeRangeRecord> Ranges { get; internal set; }
        public List<UvsMappingRecord> UvsMappings { get; internal set; }
    }
}
