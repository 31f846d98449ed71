/*
 * Models the ClientData element of a VML comment shape in the Excel namespace, with an ObjectType
 * attribute and seven child elements that mirror fields of VmlShape.ClientData. Export runs
 * through CopyPropertiesFrom, which creates every child and lets each copy its value from the
 * shape and set its text. Import runs the other way through CopyPropertiesTo, which hands the
 * shape to each child that was read and, for the optional boolean children, falls back to false
 * when one is absent. The typed child properties only read what the slots hold.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.Model.Vml;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.VmlDrawing.ClientData
{
    /// <summary>
    /// ClientData element.
    /// </summary>
    internal class ClientDataElement : CommentsShapeElementBase
    {
        private readonly OpenXmlAttribute<string> objectTypeAttribute;
        /// <summary>
        /// One slot per child; CopyPropertiesTo allows MoveWithCells, SizeWithCells, AutoFill and
        /// Visible to be empty but not Anchor, Row or Column.
        /// </summary>
        private readonly OpenXmlChildElement<MoveWithCellsElement> moveWithCells;
        private readonly OpenXmlChildElement<SizeWithCellsElement> sizeWithCells;
        private readonly OpenXmlChildElement<AnchorElement> anchor;
        private readonly OpenXmlChildElement<AutoFillElement> autoFill;
        private readonly OpenXmlChildElement<RowElement> row;
        private readonly OpenXmlChildElement<ColumnElement> column;
        private readonly OpenXmlChildElement<VisibleElement> visible;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientDataElement"/> class.
        /// </summary>
        public ClientDataElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
            // ObjectType is registered with "Note" and true passed beside its name; the child
            // slots below carry only their local names.
            this.objectTypeAttribute = this.RegisterAttribute<string>("ObjectType", "Note", true);
            this.moveWithCells = this.RegisterChildElement<MoveWithCellsElement>("MoveWithCells");
            this.sizeWithCells = this.RegisterChildElement<SizeWithCellsElement>("SizeWithCells");
            this.anchor = this.RegisterChildElement<AnchorElement>("Anchor");
            this.autoFill = this.RegisterChildElement<AutoFillElement>("AutoFill");
            this.row = this.RegisterChildElement<RowElement>("Row");
            this.column = this.RegisterChildElement<ColumnElement>("Column");
            this.visible = this.RegisterChildElement<VisibleElement>("Visible");
        }

        /// <summary>
        /// Gets the name of the element.
        /// </summary>
        public override string ElementName
        {
            get
            {
                return "ClientData";
            }
        }

        /// <summary>
        /// Gets MoveWithCells element.
        /// </summary>
        public MoveWithCellsElement MoveWithCells
        {
            get
            {
                return this.moveWithCells.Element;
            }
        }

        /// <summary>
        /// Gets SizeWithCells element.
        /// </summary>
        public SizeWithCellsElement SizeWithCells
        {
            get
            {
                return this.sizeWithCells.Element;
            }
        }

        /// <summary>
        /// Gets Anchor element.
        /// </summary>
        public AnchorElement Anchor
        {
            get
            {
                return this.anchor.Element;
            }
        }

        /// <summary>
        /// Gets AutoFill element.
        /// </summary>
        public AutoFillElement AutoFill
        {
            get
            {
                return this.autoFill.Element;
            }
        }

        /// <summary>
        /// Gets Row element.
        /// </summary>
        public RowElement Row
        {
            get
            {
                return this.row.Element;
            }
        }

        /// <summary>
        /// Gets Column element.
        /// </summary>
        public ColumnElement Column
        {
            get
            {
                return this.column.Element;
            }
        }

        /// <summary>
        /// Gets Visible element.
        /// </summary>
        public VisibleElement Visible
        {
            get
            {
                return this.visible.Element;
            }
        }

        /// <summary>
        /// Gets or sets the object type.
        /// </summary>
        public string ObjectType
        {
            get
            {
                return this.objectTypeAttribute.Value;
            }

            set
            {
                this.objectTypeAttribute.Value = value;
            }
        }

        /// <summary>
        /// Copies properties from the given <see cref="VmlShape"/>.
        /// </summary>
        /// <param name="context">The export context.</param>
        /// <param name="shape">The given shape.</param>
        internal void CopyPropertiesFrom(IOpenXmlExportContext context, VmlShape shape)
        {
            Guard.ThrowExceptionIfNull(context, "context");

            // Every child is created in this element's Excel namespace and filled in registration
            // order, whatever the shape's values; a false flag is still written, e.g. Visible
            // false gives a Visible child holding the converter's string for false.
            this.CreateElement(this.moveWithCells, this.Namespace);
            this.MoveWithCells.CopyPropertiesFrom(shape);

            this.CreateElement(this.sizeWithCells, this.Namespace);
            this.SizeWithCells.CopyPropertiesFrom(shape);

            this.CreateElement(this.anchor, this.Namespace);
            this.Anchor.CopyPropertiesFrom(shape);

            this.CreateElement(this.autoFill, this.Namespace);
            this.AutoFill.CopyPropertiesFrom(shape);

            // Row and Column write shape.ClientData.Row and Column with int.ToString, which their
            // OnAfterRead reads back with int.Parse, so the text must be an integer on import.
            this.CreateElement(this.row, this.Namespace);
            this.Row.CopyPropertiesFrom(shape);

            this.CreateElement(this.column, this.Namespace);
            this.Column.CopyPropertiesFrom(shape);

            this.CreateElement(this.visible, this.Namespace);
            this.Visible.CopyPropertiesFrom(shape);
        }

        /// <summary>
        /// Copies properties to the given <see cref="VmlShape"/>.
        /// </summary>
        /// <param name="shape">The given shape.</param>
        internal void CopyPropertiesTo(VmlShape shape)
        {
            // A missing MoveWithCells child sets the shape's flag to false instead of keeping its
            // previous value.
            if (this.MoveWithCells != null)
            {
                this.MoveWithCells.CopyPropertiesTo(shape);
            }
            else
            {
                shape.ClientData.MoveWithCells = false;
            }

            if (this.SizeWithCells != null)
            {
                this.SizeWithCells.CopyPropertiesTo(shape);
            }
            else
            {
                shape.ClientData.SizeWithCells = false;
            }

            // Anchor is used with no null check, so a ClientData read without an Anchor child
            // throws NullReferenceException here; the same holds for Row and Column below.
            this.Anchor.CopyPropertiesTo(shape);

            if (this.AutoFill != null)
            {
                this.AutoFill.CopyPropertiesTo(shape);
            }
            else
            {
                shape.ClientData.AutoFill = false;
            }

            this.Row.CopyPropertiesTo(shape);
            this.Column.CopyPropertiesTo(shape);

            // E.g. a ClientData holding only Anchor, Row and Column gives a shape with
            // MoveWithCells, SizeWithCells, AutoFill and Visible all false.
            if (this.Visible != null)
            {
                this.Visible.CopyPropertiesTo(shape);
            }
            else
            {
                shape.ClientData.Visible = false;
            }
        }
    }
}
