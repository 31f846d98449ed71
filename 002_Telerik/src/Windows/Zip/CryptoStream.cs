using System;

namespace Telerik.Windows.Zip
{
    /// <summary>
    /// Picks the encrypt or decrypt transform from the provider according to the mode.
    /// </summary>
    internal class CryptoStream : OperationStream
    {
        private ICryptoProvider cryptoProvider;

        /// <summary>
        /// Initializes a new instance of the CryptoStream class using the provided parameters.
        /// </summary>
        /// <param name="input">The source stream.</param>
        /// <param name="mode">The mode of operation of the stream.</param>
        /// <param name="cryptoProvider">The crypto provider.</param>
        /// <param name="settings">The settings of the stream.</param>
        public CryptoStream(System.IO.Stream input, StreamOperationMode mode, ICryptoProvider cryptoProvider, CompressionSettings settings)
            : base(input, mode, settings)
        {
            // Read mode needs a readable stream and write mode a writable one; otherwise
            // ArgumentOutOfRangeException is thrown.
            if ((!input.CanRead && mode == StreamOperationMode.Read) || (!input.CanWrite && mode == StreamOperationMode.Write))
            {
                throw new ArgumentOutOfRangeException("mode");
            }

            this.cryptoProvider = cryptoProvider;
            // The transform is created once per stream. A mode other than Read or Write leaves
            // Transform unset.
            switch (this.Mode)
            {
                case StreamOperationMode.Read:
                    {
                        IBlockTransform reader = this.cryptoProvider.CreateDecryptor();
                        this.Transform = reader;
                        break;
                    }
                case StreamOperationMode.Write:
                    {
                        IBlockTransform writer = this.cryptoProvider.CreateEncryptor();
                        this.Transform = writer;
                        break;
                    }
            }
        }

        /// <summary>
        /// Finalizes an instance of the class.
        /// </summary>
        ~CryptoStream()
        {
            // Passes false so that only unmanaged cleanup runs from the finalizer.
            this.Dispose(false);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the CryptoStream and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">It is true to release the managed resources in order to allow them to be garbage collected; otherwise, it is false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only drops the reference; the provider itself is not disposed here.
            this.cryptoProvider = null;
            base.Dispose(disposing);
        }
    }
}
