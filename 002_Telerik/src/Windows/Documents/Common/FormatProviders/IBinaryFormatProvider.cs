using System;

namespace Telerik.Windows.Documents.Common.FormatProviders
{
    /// <summary>
    /// Provides <see cref="T"/> format import and export capabilities in binary format.
    /// </summary>
    public interface IBinaryFormatProvider<T>
    {
        /// <summary>
        /// Imports binary data and creates <see cref="T"/>.
        /// </summary>
        /// <param name="input">The binary data.</param>
        /// <returns><see cref="T" /> object.</returns>
        [Obsolete("This method is obsolete. Please use Import(byte[] input, TimeSpan? timeout) instead.")]
        T Import(byte[] input);

        /// <summary>
        /// Imports binary data and creates <see cref="T"/>.
        /// </summary>
        /// <param name="input">The binary data.</param>
        /// <param name="timeout">Used to specify for how long the action should execute before throwing <see cref="TimeoutException"/>.</param>
        /// <returns><see cref="T" /> object.</returns>
        T Import(byte[] input, TimeSpan? timeout);

        /// <summary>
        /// Exports <see cref="T"/>.
        /// </summary>
        /// <param name="document">The <see cref="T"/> to export.</param>
        /// <returns>The binary representation of <see cref="T"/>.</returns>
        [Obsolete("This method is obsolete. Please use Export(T document, TimeSpan? timeout) instead.")]
        byte[] Export(T document);

        /// <summary>
        /// Exports <see cref="T"/>.
        /// </summary>
        /// <param name="document">The <see cref="T"/> to export.</param>
        /// <param name="timeout">Used to specify for how long the action should execute before throwing <see cref="TimeoutException"/>.</param>
        /// <returns>The binary representation of <see cref="T"/>.</returns>
        byte[] Export(T document, TimeSpan? timeout);
    }
}
