namespace Telerik.Windows.Zip
{
    /// <summary>
    /// Holds the settings for the STORE deflate algorithm.
    /// </summary>
    public class StoreSettings : CompressionSettings
    {
        /// <summary>
        /// Initializes a new instance of the StoreSettings class.
        /// </summary>
        public StoreSettings()
        {
            // Selects the Stored method, so entries are written without compression.
            this.Method = CompressionMethod.Stored;
        }
    }
}
