using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.JavaScripts;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.NamedTrees
{
    /// <summary>
    /// Encapsulates a document PDF JavaScriptsNamesTreeNode.
    /// </summary>
    internal class JavaScriptsNamesTreeNode : PdfObject
    {
        /// <summary>
        /// Gets the name of the "Names" pdf property.
        /// </summary>
        public const string NamesName = "Names";
        /// <summary>
        /// This is the JavaScript name tree node. It exposes only the Names array, and the value
        /// loads on demand when first read.
        /// </summary>
        private readonly ReferenceLoadOnDemandProperty<NamedJavaScriptsArrayObject> names;

        /// <summary>
        /// Initializes a new instance of the <see cref="JavaScriptsNamesTreeNode"/> class.
        /// </summary>
        public JavaScriptsNamesTreeNode()
        {
            // Names is optional and must be written as an indirect reference.
            this.names = this.RegisterReferenceProperty<NamedJavaScriptsArrayObject>(new PdfPropertyDescriptor(NamesName, false, PdfPropertyRestrictions.MustBeIndirectReference));
        }

        /// <summary>
        /// Gets or sets the named java scripts.
        /// </summary>
        /// <value>
        /// The named java scripts.
        /// </value>
        public NamedJavaScriptsArrayObject Names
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
