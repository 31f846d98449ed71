namespace Telerik.Windows.Zip
{
    /// <summary>
    /// Pass-through transform shared by the store compressor and decompressor. Output equals input
    /// byte for byte, so both directions run the same code.
    /// </summary>
    internal class StoreTransformBase : BlockTransformBase
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the StoreTransformBase class.
        /// </summary>
        public StoreTransformBase()
        {
            // A plain copy needs no block alignment, so blocks of any length are accepted.
            this.FixedInputBlockSize = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a bool value indicating whether the current transform instance is reusable.
        /// </summary>
        public override bool CanReuseTransform
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a bool value indicating whether multiple blocks can be transformed.
        /// </summary>
        public override bool CanTransformMultipleBlocks
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the input block size in bytes.
        /// </summary>
        public override int InputBlockSize
        {
            get
            {
                // A copy never changes length, so the input and output block sizes must stay
                // equal.
                return 4096;
            }
        }

        /// <summary>
        /// Gets the output block size in bytes.
        /// </summary>
        public override int OutputBlockSize
        {
            get
            {
                return 4096;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Transforms the specified parameters.
        /// </summary>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <param name="inputOffset">The input offset.</param>
        /// <param name="inputCount">The input count.</param>
        /// <param name="outputBuffer">The output buffer.</param>
        /// <param name="outputOffset">The output offset.</param>
        /// <returns>The number of input bytes processed.</returns>
        public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            // Parameters are validated before copying, so a bad offset or count fails before any
            // output byte is written.
            this.ValidateParameters(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset, true);
            for (int i = 0; i < inputCount; i++)
            {
                outputBuffer[outputOffset + i] = inputBuffer[inputOffset + i];
            }

            // Nothing is added or removed, so the processed count is always inputCount.
            return inputCount;
        }

        /// <summary>
        /// Transforms the specified input buffer.
        /// </summary>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <param name="inputOffset">The input offset.</param>
        /// <param name="inputCount">The input count.</param>
        /// <returns>The transformed data.</returns>
        public override byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            return this.TransformFinalBlock(inputBuffer, inputOffset, inputCount, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Transforms the final input using the specified parameters.
        /// </summary>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <param name="inputOffset">The input offset.</param>
        /// <param name="inputCount">The input count.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The transformed data.</returns>
        public override byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount, System.Threading.CancellationToken cancellationToken)
        {
            this.ValidateInputBufferParameters(inputBuffer, inputOffset, inputCount, false, true);
            // The output is sized exactly to inputCount; an inputCount of zero yields an empty
            // array.
            byte[] outputBytes = new byte[inputCount];
            this.TransformBlock(inputBuffer, inputOffset, inputCount, outputBytes, 0);
            return outputBytes;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the StoreTransformBase and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">It is true to release the managed resources in order to allow them to be garbage collected; otherwise, it is false.</param>
        protected override void Dispose(bool disposing)
        {
        }
        #endregion
    }
}
