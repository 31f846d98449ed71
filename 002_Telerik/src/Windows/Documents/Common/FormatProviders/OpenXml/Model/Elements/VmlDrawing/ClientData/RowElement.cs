using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.Model.Vml;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.VmlDrawing.ClientData
{
    /// <summary>
    /// Row element.
    /// </summary>
    internal class RowElement : CommentsShapeElementBase
    {
        private int row;

        /// <summary>
        /// Initializes a new instance of the <see cref="RowElement"/> class.
        /// </summary>
        public RowElement(OpenXmlPartsManager partsManager)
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
                return "Row";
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
        /// Gets or sets the row index of the shape.
        /// </summary>
        public int Row
        {
            get
            {
                return this.row;
            }

            set
            {
                this.row = value;
            }
        }

        /// <summary>
        /// Called after an element has been read by OpenXmlReaderBase.
        /// </summary>
        /// <param name="context">The import context.</param>
        protected override void OnAfterRead(IOpenXmlImportContext context)
        {
            // int.Parse throws on empty or non-numeric text and uses the current culture.
            this.Row = int.Parse(this.InnerText);
        }

        /// <summary>
        /// Copies properties from the given <see cref="VmlShape"/>.
        /// </summary>
        /// <param name="shape">The given shape.</param>
        internal void CopyPropertiesFrom(VmlShape shape)
        {
            this.Row = shape.ClientData.Row;
            // Keeps the written text in step with Row; both come from the same shape value.
            this.InnerText = shape.ClientData.Row.ToString();
        }

        /// <summary>
        /// Copies properties to the given shape.
        /// </summary>
        /// <param name="vmlShape">The given shape.</param>
        internal void CopyPropertiesTo(VmlShape vmlShape)
        {
            // Uses the parsed index, so OnAfterRead must have run first.
            vmlShape.ClientData.Row = this.Row;
        }
    }
}
