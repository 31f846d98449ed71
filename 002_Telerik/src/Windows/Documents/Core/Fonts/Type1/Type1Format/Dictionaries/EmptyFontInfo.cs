/*
 * Stands in for a Type 1 FontInfo dictionary that holds no parsed values: every getter is
 * overridden with a fixed answer, so nothing stored in the base properties changes what callers
 * read.
 */
extern alias PresentationCore;
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Dictionaries
{
    using PresentationCore::System.Windows;

    internal class EmptyFontInfo : FontInfo
    {
        public override string FamilyName
        {
            get
            {
                return null;
            }
        }

        public override double ItalicAngle
        {
            get
            {
                return 0;
            }
        }

        public override double UnderlinePosition
        {
            get
            {
                return 0;
            }
        }

        public override double UnderlineThickness
        {
            get
            {
                return 0;
            }
        }

        public override string Weight
        {
            get
            {
                // WPF's FontWeights.Normal formats as "Normal", so callers get that weight string
                // rather than null.
                return FontWeights.Normal.ToString();
            }
        }
    }
}
