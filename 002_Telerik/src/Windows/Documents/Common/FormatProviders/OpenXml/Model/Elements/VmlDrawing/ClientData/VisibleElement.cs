using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types;
using Telerik.Windows.Documents.Model.Vml;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.VmlDrawing.ClientData
{
    /// <summary>
    /// Visible element.
    /// </summary>
    internal class VisibleElement : CommentsShapeElementBase
    {
        private readonly BoolConverter boolConverter;
        private bool visible;

        /// <summary>
        /// Initializes a new instance of the <see cref="VisibleElement"/> class.
        /// </summary>
        public VisibleElement(OpenXmlPartsManager partsManager)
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
                return "Visible";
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
        /// Gets or sets a value indicating whether the shape is visible.
        /// </summary>
        public bool Visible
        {
            get
            {
                return this.visible;
            }

            set
            {
                this.visible = value;
            }
        }

        /// <summary>
        /// Called after an element has been read by OpenXmlReaderBase.
        /// </summary>
        /// <param name="context">The import context.</param>
        protected override void OnAfterRead(IOpenXmlImportContext context)
        {
            // Sets the field directly, skipping the property setter that the sibling elements use.
            this.visible = this.boolConverter.ConvertFromString(this.InnerText);
        }

        /// <summary>
        /// Copies properties from the given <see cref="VmlShape"/>.
        /// </summary>
        /// <param name="shape">The given shape.</param>
        internal void CopyPropertiesFrom(VmlShape shape)
        {
            this.Visible = shape.ClientData.Visible;
            // InnerText mirrors the flag so the exported element shows the shape's visibility.
            this.InnerText = this.boolConverter.ConvertToString(shape.ClientData.Visible);
        }

        /// <summary>
        /// Copies properties to the given vml shape.
        /// </summary>
        /// <param name="shape">The given shape.</param>
        internal void CopyPropertiesTo(VmlShape shape)
        {
            // Gives the shape the visibility that was read.
            shape.ClientData.Visible = this.Visible;
        }
    }
}
