namespace Telerik.Windows.Zip
{
    /// <summary>
    /// Stored method: compressor and decompressor both copy bytes unchanged, so Initialize has no
    /// settings to apply.
    /// </summary>
    internal class StoreAlgorithm : ICompressionAlgorithm
    {
        #region ICompressionAlgorithm Members

        /// <summary>
        /// Creates a new compressor.
        /// </summary>
        /// <returns>The newly created compressor object.</returns>
        public IBlockTransform CreateCompressor()
        {
            return new StoreCompressor();
        }

        /// <summary>
        /// Creates a new decompressor.
        /// </summary>
        /// <returns>The newly created decompressor object.</returns>
        public IBlockTransform CreateDecompressor()
        {
            return new StoreDecompressor();
        }

        /// <summary>
        /// Initializes the algorithm instance according to the specified parameters.
        /// </summary>
        /// <param name="settings">The settings object determines the algorithm's behavior.</param>
        public void Initialize(CompressionSettings settings)
        {
        }

        #endregion
    }
}
