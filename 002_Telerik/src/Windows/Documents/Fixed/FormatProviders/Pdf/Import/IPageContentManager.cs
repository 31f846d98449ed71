using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    /// <summary>
    /// Represents a service responsible for loading and unloading the content of pages.
    /// </summary>
    internal interface IPageContentManager
    {
        /// <summary>
        /// Loads the content of the specified page.
        /// </summary>
        /// <param name="page">The page that will be loaded.</param>
        void LoadPageContent(RadFixedPage page);

        /// <summary>
        /// Unloads the content of the specified page.
        /// </summary>
        /// <param name="page">The page that will be unloaded.</param>
        void UnloadPageContent(RadFixedPage page);

        /// <summary>
        /// Determines whether the content of the specified page is empty.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <returns><value>true</value> if the page content is empty; otherwise <value>false</value>.</returns>
        bool IsPageContentEmpty(RadFixedPage page);
    }
}
