using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types;
using Telerik.Windows.Documents.Model.Vml;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.VmlDrawing.ClientData
{
    /// <summary>
    /// MoveWithCells element.
    /// </summary>
    internal class MoveWithCellsElement : CommentsShapeElementBase
    {
        private readonly BoolConverter boolConverter;
        private bool moveWithCells;

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveWithCellsElement"/> class.
        /// </summary>
        public MoveWithCellsElement(OpenXmlPartsManager partsManager)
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
                return "MoveWithCells";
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
        /// Gets or sets a value indicating whether the shape moves with the cells.
        /// </summary>
        public bool MoveWithCells
        {
            get
            {
                return this.moveWithCells;
            }

            set
            {
                this.moveWithCells = value;
            }
        }

        /// <summary>
        /// Called after an element has been read by OpenXmlReaderBase.
        /// </summary>
        /// <param name="context">The import context.</param>
        protected override void OnAfterRead(IOpenXmlImportContext context)
        {
            // The parsed flag is kept apart from InnerText; the converter decides how unknown text
            // maps.
            this.MoveWithCells = this.boolConverter.ConvertFromString(this.InnerText);
        }

        /// <summary>
        /// Copies properties from the given <see cref="VmlShape"/>.
        /// </summary>
        /// <param name="shape">The given shape.</param>
        internal void CopyPropertiesFrom(VmlShape shape)
        {
            this.MoveWithCells = shape.ClientData.MoveWithCells;
            // InnerText must be set as well as the property, since it is what is written out.
            this.InnerText = this.boolConverter.ConvertToString(shape.ClientData.MoveWithCells);
        }

        /// <summary>
        /// Copies properties to the given vml shape.
        /// </summary>
        /// <param name="shape">The given shape.</param>
        internal void CopyPropertiesTo(VmlShape shape)
        {
            // Reading fills MoveWithCells from the text; this copies it onto the shape.
            shape.ClientData.MoveWithCells = this.MoveWithCells;
        }
    }
}
