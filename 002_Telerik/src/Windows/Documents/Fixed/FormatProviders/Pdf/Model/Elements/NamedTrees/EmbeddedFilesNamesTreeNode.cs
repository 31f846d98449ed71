using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NamedTrees
{
    /// <summary>
    /// Encapsulates a document PDF EmbeddedFilesNamesTreeNode.
    /// </summary>
    internal class EmbeddedFilesNamesTreeNode : PdfObject
    {
        /// <summary>
        /// Gets the name of the "Names" pdf property.
        /// </summary>
        public const string NamesName = "Names";
        /// <summary>
        /// This is the embedded files name tree node. It exposes only the Names array, and the
        /// value loads on demand when first read.
        /// </summary>
        private readonly ReferenceLoadOnDemandProperty<NamedEmbeddedFilesArrayObject> names;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmbeddedFilesNamesTreeNode"/> class.
        /// </summary>
        public EmbeddedFilesNamesTreeNode()
        {
            // Names is optional and must be written as an indirect reference, never inline.
            this.names = this.RegisterReferenceProperty<NamedEmbeddedFilesArrayObject>(new PdfPropertyDescriptor(NamesName, false, PdfPropertyRestrictions.MustBeIndirectReference));
        }

        /// <summary>
        /// Gets or sets the named embedded files.
        /// </summary>
        /// <value>
        /// The named embedded files.
        /// </value>
        public NamedEmbeddedFilesArrayObject Names
        {
            get
            {
                return this.names.GetValue();
            }
            set
            {
                this.names.SetValue(value);
            }
        }
    }
}
