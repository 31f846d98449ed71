using System;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    /// <summary>
    /// Represents a service that makes memory optimization by caching page content (objects, streams) only when are needed.
    /// </summary>
    internal interface IPagesCacheManager
    {
        /// <summary>
        /// Saves a page.
        /// </summary>
        /// <param name="page">The page that will be saved.</param>
        void SavePage(RadFixedPage page);

        /// <summary>
        /// Begins the disposable procedure of using a page content.
        /// </summary>
        /// <param name="page">The page that will be used.</param>
        /// <returns>A disposable object.</returns>
        IDisposable BeginUsingPage(RadFixedPage page);

        /// <summary>
        /// Clears the cached pages.
        /// </summary>
        void Clear();
    }
}
