/*
 * Holds a transparency group's settings: its group type and subtype names, the isolated and
 * knockout flags, and its color space. Only this assembly can set them.
 */
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal class TransparencyGroup
    {
        public string GroupType { get; internal set; }

        public string Subtype { get; internal set; }

        public bool IsIsolated { get; internal set; }

        public bool IsKnockout { get; internal set; }

        public PdfProperty<ColorSpaceBase> ColorSpace { get; internal set; }
    }
}
