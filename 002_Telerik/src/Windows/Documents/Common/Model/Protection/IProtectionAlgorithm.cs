namespace Telerik.Windows.Documents.Common.Model.Protection
{
    /// <summary>
    /// Realizes a security function that inputs any series of bits, compress it, 
    /// and outputs a fixed-size string of bits.
    /// </summary>
    internal interface IProtectionAlgorithm
    {
        /// <summary>
        /// Calculates Hash.
        /// </summary>
        /// <param name="buffer">The input data to be hashed.</param>
        /// <returns>The hashed data.</returns>
        byte[] ComputeHash(byte[] buffer);
    }
}
