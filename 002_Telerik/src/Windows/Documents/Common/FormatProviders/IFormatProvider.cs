using System;
using System.Collections.Generic;
using System.IO;

namespace Telerik.Windows.Documents.Common.FormatProviders
{
    /// <summary>
    /// Provides <see cref="T"/> format import and export capabilities.
    /// </summary>
    public interface IFormatProvider<T>
    {
        /// <summary>
        /// Gets all supported extensions for this format provider.
        /// </summary>
        /// <returns>The extension.</returns>
        IEnumerable<string> SupportedExtensions { get; }

        /// <summary>
        /// Specifies whether the format provider supports import.
        /// </summary>
        bool CanImport { get; }

        /// <summary>
        /// Specifies whether the format provider supports export.
        /// </summary>
        bool CanExport { get; }

        /// <summary>
        /// Imports a <see cref="T"/>.
        /// </summary>
        /// <param name="input">The input stream.</param>
        /// <returns>Deserialized <see cref="T"/> object.</returns>
        [Obsolete("This method is obsolete. Please use Import(Stream input, TimeSpan? timeout) instead.")]
        T Import(Stream input);

        /// <summary>
        /// Imports a <see cref="T"/>.
        /// </summary>
        /// <param name="input">The input stream.</param>
        /// <param name="timeout">Used to specify for how long the action should execute before throwing <see cref="TimeoutException"/>.</param>
        /// <returns>Deserialized <see cref="T"/> object.</returns>
        T Import(Stream input, TimeSpan? timeout);

        /// <summary>
        /// Exports a <see cref="T"/>.
        /// </summary>
        /// <param name="document">The <see cref="T"/> to export.</param>
        /// <param name="output">The output stream.</param>
        [Obsolete("This method is obsolete. Please use Export(T document, Stream output, TimeSpan? timeout) instead.")]
        void Export(T document, Stream output);

        /// <summary>
        /// Exports a <see cref="T"/>.
        /// </summary>
        /// <param name="document">The <see cref="T"/> to export.</param>
        /// <param name="output">The output stream.</param>
        /// <param name="timeout">Used to specify for how long the action should execute before throwing <see cref="TimeoutException"/>.</param>
        void Export(T document, Stream output, TimeSpan? timeout);
    }
}
