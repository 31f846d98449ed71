namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// Defines format settings when exporting.
    /// </summary>
    public class ExportWhatSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExportWhatSettings"/> class.
        /// </summary>
        internal ExportWhatSettings()
            : this(ExportWhat.ActiveSheet, false)
        {
        }

        /// <summary> 
        /// Initializes a new instance of the <see cref="ExportWhatSettings"/> class.
        /// </summary>
        /// <param name="exportWhat">The <see cref="ExportWhat"/> object.</param>
        /// <param name="ignorePrintArea">Indicates whether to ignore print area or not.</param>
        public ExportWhatSettings(ExportWhat exportWhat, bool ignorePrintArea)
        {
            this.ExportWhat = exportWhat;
            this.IgnorePrintArea = ignorePrintArea;
        }

        /// <summary>
        /// Gets a <see cref="ExportWhat"/> object.
        /// </summary>
        public ExportWhat ExportWhat { get; private set; }

        /// <summary>
        /// Gets a value indicating whether ignore the print area or not.
        /// </summary>
        public bool IgnorePrintArea { get; private set; }

        /// <summary>
        /// Whether to export hidden sheets.
        /// </summary>
        public bool IncludeHiddenSheets { get; set; }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Equality ignores IncludeHiddenSheets, so two settings that differ only in it compare
            // equal.
            ExportWhatSettings other = obj as ExportWhatSettings;
            if (other == null)
            {
                return false;
            }

            return this.ExportWhat == other.ExportWhat && this.IgnorePrintArea == other.IgnorePrintArea;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The XOR hash agrees with Equals because it uses the same two fields.
            return this.ExportWhat.GetHashCode() ^ this.IgnorePrintArea.GetHashCode();
        }
    }
}
