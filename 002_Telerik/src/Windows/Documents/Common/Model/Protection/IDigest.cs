namespace Telerik.Windows.Documents.Common.Model.Protection
{
    /// <summary>
    /// Contains data that is derived from a larger element or may be.
    /// </summary>
    /// <remarks>
    /// All Digest classes are supposed to be immutable。 
    /// All methods that modify the state of the instance will create 
    /// and return a new modified copy of itself.
    /// </remarks>
    internal interface IDigest
    {
        /// <summary>
        /// Gets the Algorithm that will be used for Digesting.
        /// </summary>
        string AlgorithmName { get; }

        /// <summary>
        /// Gets number of bytes the Digest produces.
        /// </summary>
        int GetDigestSize();

        /// <summary>
        /// Gets byte length used for Digesting.
        /// </summary>
        int GetByteLength();

        /// <summary>
        /// Update the message digest with a single byte.
        /// </summary>
        void Update(byte input);

        /// <summary>
        /// Update the message digest with a block of bytes.
        /// </summary>
        void BlockUpdate(byte[] input, int inOff, int length);

        /// <summary>
        /// Returns digest value. 
        /// </summary>
        /// <param name="output">the array the digest is to be copied into.</param> 
        /// <param name="outOff">the offset into the out array the digest is to start at.</param> 
        /// <returns>The length of the digest's value.</returns>
        int DoFinal(byte[] output, int outOff);

        /// <summary>
        /// Reset the extendable output function to its initial state.
        /// </summary>
        void Reset();
    }
}
