namespace Telerik.Windows.Documents.FormatProviders.OpenXml
{
    public class OpenXmlImportSettings : ShapesSettingsBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpenXmlImportSettings" /> class.
        /// </summary>
        public OpenXmlImportSettings()
        {
            // Shapes are imported unless the caller opts out.
            this.SkipShapes = false;
        }
    }
}
