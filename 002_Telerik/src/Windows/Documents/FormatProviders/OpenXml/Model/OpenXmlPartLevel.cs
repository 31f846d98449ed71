namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model
{
    /// <summary>
    /// Level names count from 1 but values from 0, so LevelN equals N minus 1; for example, Level5
    /// is 4. Values run consecutively from 0 to 6.
    /// </summary>
    static class OpenXmlPartLevel
    {
        /// <summary>
        /// The document document part which contains the main core relationship.
        /// </summary>
        public const int Level1 = 0;

        /// <summary>
        /// Part for ThemeOverride, FooterReference, HeaderReference, SettingsPart
        /// StyleSet, StyleWithEffectsPart.
        /// </summary>
        public const int Level2 = 1;

        /// <summary>
        /// Part for FootnotesPart, EndnotesPart, FontTablePart, WebSettingsPart
        /// NumberingDefinitionsPart.
        /// </summary>
        public const int Level3 = 2;

        /// <summary>
        /// Part for CommentsPart.
        /// </summary>
        public const int Level4 = 3;

        /// <summary>
        /// Part for other document parts.
        /// </summary>
        public const int Level5 = 4;

        /// <summary>
        /// Part for ThemePart.
        /// </summary>
        public const int Level6 = 5;

        /// <summary>
        /// Part for image part.
        /// </summary>
        public const int Level7 = 6;
    }
}
