/*
 * Draws a form element by painting its form source resource at the element's position. Inside a
 * pushed graphics state it first writes any extended graphic state. It then concatenates a matrix
 * built from the scaled position and converted to PDF points, and finally paints the resource by
 * its key.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Extensibility;
using Telerik.Windows.Documents.Fixed.Model.Objects;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    class FormWriter : MarkableContentElementWriter<Form>
    {
        protected override void WriteOverride(PdfWriter writer, IPdfContentExportContext context, Form element)
        {
            // The graphic state and matrix are written inside this using block so that they stay
            // confined to the form.
            using (GraphicsStatePusher statePusher = ContentStreamOperators.PushGraphicsState(writer, context))
            {
                WriteGraphicState(writer, context, element);

                bool shouldModify = true;
                var fps = element.GetScaledPosition(shouldModify);
                MatrixPosition mp = new MatrixPosition(fps);

                ResourceEntry formBlockResource = context.GetResource(element.FormSource);
       
                // WPF matrix multiplication applies the element's own position first and the root
                // DIP-to-point conversion second, so offsets are converted along with the scale.
                System.Windows.Media.Matrix fpsMatrix = mp.Matrix * context.RootDipToPointTransformation;

                ContentStreamOperators.ConcatMatrixOperator.Write(writer, context, fpsMatrix);
                ContentStreamOperators.PaintOperator.Write(writer, context, formBlockResource.ResourceKey);
            }
        }
    }
}
