using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types;
using Telerik.Windows.Documents.Model.Vml;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.VmlDrawing.ClientData
{
    /// <summary>
    /// SizeWithCells element.
    /// </summary>
    internal class SizeWithCellsElement : CommentsShapeElementBase
    {
        private readonly BoolConverter boolConverter;
        private bool sizeWithCells;

        /// <summary>
        /// Initializes a new instance of the <see cref="SizeWithCellsElement"/> class.
        /// </summary>
        public SizeWithCellsElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
            this.boolConverter = new BoolConverter();
        }

        /// <summary>
        /// Gets the name of the element.
        /// </summary>
        public override string ElementName
        {
            get
            {
                return "SizeWithCells";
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
        /// Gets or sets a value indicating whether the shape is resized with the cells.
        /// </summary>
        public bool SizeWithCells
        {
            get
            {
                return this.sizeWithCells;
            }

            set
            {
                this.sizeWithCells = value;
            }
        }

        /// <summary>
        /// Called after an element has been read by OpenXmlReaderBase.
        /// </summary>
        /// <param name="context">The import context.</param>
        protected override void OnAfterRead(IOpenXmlImportContext context)
        {
            // SizeWithCells is set from text only when read; exported values come from
            // CopyPropertiesFrom.
            this.SizeWithCells = this.boolConverter.ConvertFromString(this.InnerText);
        }

        /// <summary>
        /// Copies properties from the given <see cref="VmlShape"/>.
        /// </summary>
        /// <param name="shape">The given shape.</param>
        internal void CopyPropertiesFrom(VmlShape shape)
        {
            this.SizeWithCells = shape.ClientData.SizeWithCells;
            // The written text follows the shape flag, converted by the same converter used for
            // reading.
            this.InnerText = this.boolConverter.ConvertToString(shape.ClientData.SizeWithCells);
        }

        /// <summary>
        /// Copies properties to the given vml shape.
        /// </summary>
        /// <param name="shape">The given shape.</param>
        internal void CopyPropertiesTo(VmlShape shape)
        {
            // Copies the flag produced on import back into the shape.
            shape.ClientData.SizeWithCells = this.SizeWithCells;
        }
    }
}
