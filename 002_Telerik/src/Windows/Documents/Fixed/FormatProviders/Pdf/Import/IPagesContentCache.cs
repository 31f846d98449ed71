using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    /// <summary>
    /// Represents a service that makes memory optimization by caching page content (object, streams).
    /// </summary>
    internal interface IPagesContentCache
    {
        /// <summary>
        /// Caches the page content.
        /// </summary>
        /// <param name="page">The page.</param>
        void CachePageContent(RadFixedPage page);

        /// <summary>
        /// Tries to load the page content from the cache if such exists.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <returns>A boolean value indicating whether the page content is loaded from cache.</returns>
        bool TryLoadCachedPageContent(RadFixedPage page);

        /// <summary>
        /// Clears the cache.
        /// </summary>
        void Clear();
    }
}
