/*
 * Holds the shared import and export logic for clipping-path operators. On import it turns the
 * current path into a Clipping placed in the content root's top-left coordinates, applies the
 * subclass's fill rule, and intersects the result with the graphic state's clip. On export it
 * writes the bare operator.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal abstract class ModifyClippingPathBase : ContentStreamOperator, IClippingPathOperator
    {
        /// <summary>
        /// Each subclass supplies this rule, and it is applied to the clip geometry; for example,
        /// "W*" uses EvenOdd.
        /// </summary>
        protected abstract FillRule FillRule { get; }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");
            
            Telerik.Windows.Documents.Fixed.Model.Clipping clipping = new Telerik.Windows.Documents.Fixed.Model.Clipping();

            clipping.Clip = interpreter.CalculateGeometry();
            // The current matrix is stored with the clip, so the clip keeps the transform that was
            // in force when the operator ran.
            clipping.Transform = interpreter.GraphicState.Matrix.ToTopLeftCoordinateSystem(context.ContentRoot);

            PathGeometry pathGeometry = clipping.Clip as PathGeometry;

            if (pathGeometry != null)
            {
                pathGeometry.FillRule = this.FillRule;
            }

            // The new clip is intersected with the existing one, not substituted for it, so each
            // clipping operator can only narrow the clip.
            interpreter.GraphicState.IntersectClipping(clipping);
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");
            
            this.WriteInternal(writer, context.Owner);
        }
    }
}
