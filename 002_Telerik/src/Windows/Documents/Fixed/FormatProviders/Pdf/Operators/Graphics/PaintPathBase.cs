/*
 * Holds the shared import steps for the path painting operators. It turns the geometry the
 * interpreter has collected into one Path element, positions it and applies the graphics state. A
 * subclass hook then decides how the path is painted.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal abstract class PaintPathBase : MarkableContent
    {
        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, nameof(interpreter));
            Guard.ThrowExceptionIfNull(context, nameof(context));

            // The properties owner comes from the owner's factory. The new Path is passed to
            // AddMarkableContent before its geometry and position are set.
            IGeometryPropertiesOwner propertiesOwner = context.Owner.PropertiesOwnerFactory.CreateGeometryPropertiesOwner();
            Path path = new Path(propertiesOwner);

            AddMarkableContent(interpreter, context, path);

            // The geometry is taken before ClearGeometry, so this path keeps the figures collected
            // so far.
            path.Geometry = interpreter.CalculateGeometry();
            interpreter.ClearGeometry();

            // The current graphics-state matrix is converted to the content root's top-left
            // coordinate system and becomes the path's position.
            path.Position = new MatrixPosition(interpreter.GraphicState.Matrix.ToTopLeftCoordinateSystem(context.ContentRoot));

            ApplyGraphicState(interpreter, context, path);

            // The subclass hook runs before ApplyGeometryProperties, so its changes are part of
            // what gets applied. One example is the fill color that FillAndStrokePath sets.
            this.ExecuteOverride(interpreter, context, path);

            interpreter.ApplyGeometryProperties(path.GeometryProperties);
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context)
        {
            Guard.ThrowExceptionIfNull(writer, nameof(writer));
            Guard.ThrowExceptionIfNull(context, nameof(context));

            this.WriteInternal(writer, context.Owner);
        }

        protected abstract void ExecuteOverride(IContentStreamInterpreter interpreter, IPdfContentImportContext context, Path path);
    }
}
