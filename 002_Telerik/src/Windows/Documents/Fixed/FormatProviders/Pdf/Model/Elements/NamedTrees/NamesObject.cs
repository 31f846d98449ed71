using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.NamedTrees;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NamedTrees
{
    /// <summary>
    /// Encapsulates a document PDF names dictionary.
    /// </summary>
    internal class NamesObject : PdfObject
    {
        /// <summary>
        /// Gets the name of the "Dests" pdf property name.
        /// </summary>
        public const string DestsName = "Dests";

        /// <summary>
        /// Gets the name of the "EmbeddedFiles" pdf property name.
        /// </summary>
        public const string EmbeddedFilesName = "EmbeddedFiles";

        /// <summary>
        /// Gets the name of the "JavaScript" pdf property name.
        /// </summary>
        public const string JavaScriptName = "JavaScript";

        /// <summary>
        /// These are the three subtrees of the name dictionary. Each one loads on demand and stays
        /// null when the document has no such entry.
        /// </summary>
        private readonly ReferenceLoadOnDemandProperty<DestinationsNamesTreeNode> dests;
        private readonly ReferenceLoadOnDemandProperty<EmbeddedFilesNamesTreeNode> embeddedFiles;
        private readonly ReferenceLoadOnDemandProperty<JavaScriptsNamesTreeNode> javaScripts;

        /// <summary>
        /// Initializes a new instance of the <see cref="NamesObject"/> class.
        /// </summary>
        public NamesObject()
        {
            // All three keys are optional and must be indirect references. The order of
            // registration here is the order in which the properties are registered with the base
            // object.
            this.dests = this.RegisterReferenceProperty<DestinationsNamesTreeNode>(new PdfPropertyDescriptor(DestsName, false, PdfPropertyRestrictions.MustBeIndirectReference));
            this.embeddedFiles = this.RegisterReferenceProperty<EmbeddedFilesNamesTreeNode>(new PdfPropertyDescriptor(EmbeddedFilesName, false, PdfPropertyRestrictions.MustBeIndirectReference));
            this.javaScripts = this.RegisterReferenceProperty<JavaScriptsNamesTreeNode>(new PdfPropertyDescriptor(JavaScriptName, false, PdfPropertyRestrictions.MustBeIndirectReference));
        }

        /// <summary>
        /// Gets or sets the destinations.
        /// </summary>
        /// <value>
        /// The destinations.
        /// </value>
        public DestinationsNamesTreeNode Dests
        {
            get
            {
                return this.dests.GetValue();
            }
            set
            {
                this.dests.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets the embedded files.
        /// </summary>
        /// <value>
        /// The embedded files.
        /// </value>
        public EmbeddedFilesNamesTreeNode EmbeddedFiles
        {
            get
            {
                return this.embeddedFiles.GetValue();
            }
            set
            {
                this.embeddedFiles.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets the java scripts.
        /// </summary>
        /// <value>
        /// The java scripts.
        /// </value>
        public JavaScriptsNamesTreeNode JavaScripts
        {
            get
            {
                return this.javaScripts.GetValue();
            }
            set
            {
                this.javaScripts.SetValue(value);
            }
        }
    }
}
