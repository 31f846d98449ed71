using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    /// <summary>
    /// Represents context containing information about resources.
    /// </summary>
    internal interface IResourceContext
    {
        /// <summary>
        /// Gets the resource holder.
        /// </summary>
        IResourceHolder ResourceHolder { get; }
    }
}
