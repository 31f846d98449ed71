using System;

namespace Telerik.Windows.Documents.Common.FormatProviders
{
    /// <summary>
    /// Provides <see cref="T"/> format import and export capabilities in string format.
    /// </summary>
    public interface ITextBasedFormatProvider<T>
    {
        /// <summary>
        /// Imports string and creates <see cref="T"/>.
        /// </summary>
        /// <param name="input">The input string.</param>
        /// <returns><see cref="T"/> object.</returns>
        T Import(string input);

        /// <summary>
        /// Imports string and creates <see cref="T"/>.
        /// </summary>
        /// <param name="input">The input string.</param>
        /// <param name="timeout">Used to specify for how long the action should execute before throwing <see cref="TimeoutException"/>.</param>
        /// <returns><see cref="T"/> object.</returns>
        T Import(string input, TimeSpan? timeout);

        /// <summary>
        /// Exports <see cref="T"/>.
        /// </summary>
        /// <param name="document">The <see cref="T"/> to export.</param>
        /// <returns>The text from <see cref="T"/>.</returns>
        string Export(T document);

        /// <summary>
        /// Exports <see cref="T"/>.
        /// </summary>
        /// <param name="document">The <see cref="T"/> to export.</param>
        /// <param name="timeout">Used to specify for how long the action should execute before throwing <see cref="TimeoutException"/>.</param>
        /// <returns>The text from <see cref="T"/>.</returns>
        string Export(T document, TimeSpan? timeout);
    }
}
