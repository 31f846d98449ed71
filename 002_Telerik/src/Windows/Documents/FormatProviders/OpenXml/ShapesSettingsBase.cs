namespace Telerik.Windows.Documents.FormatProviders.OpenXml
{
    using Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Import;

    /// <summary>
    /// Represents shapes settings base.
    /// </summary>
    public abstract class ShapesSettingsBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether the shapes should be skipped.
        /// </summary>
        /// <value>
        /// <c>true</c> if shapes should be skipped; otherwise, <c>false</c>.
        /// </value>
        public bool SkipShapes { get; set; }

        /// <summary>
        /// Internal hook that is never assigned by this class or the import settings, so it stays
        /// null until set elsewhere.
        /// </summary>
        internal IShapesAssemblyChecker ShapesAssemblyChecker { get; set; }
    }
}
