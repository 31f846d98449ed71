using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.Model.Vml;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.VmlDrawing.ClientData
{
    /// <summary>
    /// Column element.
    /// </summary>
    internal class ColumnElement : CommentsShapeElementBase
    {
        /// <summary>
        /// Holds the parsed column index; zero until read or copied from a shape.
        /// </summary>
        private int column;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnElement"/> class.
        /// </summary>
        public ColumnElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
        }

        /// <summary>
        /// Gets the name of the element.
        /// </summary>
        public override string ElementName
        {
            get
            {
                return "Column";
            }
        }

        /// <summary>
        /// Gets a value indicating whether this element should always be exported.
        /// </summary>
        public override bool AlwaysExport
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the column index of the shape.
        /// </summary>
        public int Column
        {
            get
            {
                return this.column;
            }

            set
            {
                this.column = value;
            }
        }

        /// <summary>
        /// Called after an element has been read by OpenXmlReaderBase.
        /// </summary>
        /// <param name="context">The import context.</param>
        protected override void OnAfterRead(IOpenXmlImportContext context)
        {
            // int.Parse uses the current culture and throws on empty or non-numeric text, so a
            // malformed Column aborts the import.
            this.Column = int.Parse(this.InnerText);
        }

        /// <summary>
        /// Copies properties from the given <see cref="VmlShape"/>.
        /// </summary>
        /// <param name="shape">The given shape.</param>
        internal void CopyPropertiesFrom(VmlShape shape)
        {
            this.Column = shape.ClientData.Column;
            // Column and InnerText are both set because reading takes the Property while writing
            // uses the text; setting only one would let them disagree. ToString uses the current
            // culture.
            this.InnerText = shape.ClientData.Column.ToString();
        }

        /// <summary>
        /// Copies properties to the given vml shape.
        /// </summary>
        /// <param name="vmlShape">The given shape.</param>
        internal void CopyPropertiesTo(VmlShape vmlShape)
        {
            // Copies the value parsed in OnAfterRead, not InnerText.
            vmlShape.ClientData.Column = this.Column;
        }
    }
}
