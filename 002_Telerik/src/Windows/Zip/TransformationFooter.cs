namespace Telerik.Windows.Zip
{
    /// <summary>
    /// Holds definitions regarding the transformation footer
    /// </summary>
    public class TransformationFooter
    {
        /// <summary>
        /// Initializes a new instance of the TransformationFooter class
        /// </summary>
        public TransformationFooter()
        {
            // Defaults to no buffer and nothing to read. BytesToSkip is not set here, so it starts
            // at 0, and only code in this assembly can change it.
            this.Buffer = null;
            this.BytesToRead = 0;
        }

        /// <summary>
        /// Gets or sets a buffer for storing the footer data
        /// </summary>
        public byte[] Buffer { get; set; }

        /// <summary>
        /// Gets or sets the total number of bytes to read
        /// </summary>
        public int BytesToRead { get; set; }

        /// <summary>
        /// Gets the total number of bytes to skip from the end of the stream
        /// </summary>
        public int BytesToSkip { get; internal set; }
    }
}
