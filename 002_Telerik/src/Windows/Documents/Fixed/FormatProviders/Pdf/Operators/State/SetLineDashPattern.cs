/*
 * Handles the d operator, which sets the stroke dash array and the dash offset. Import reads the
 * operands in reverse of their written order, offset first and array second. It then copies each
 * array entry into a new list on the graphics state. Export writes the array followed by the
 * offset.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    internal class SetLineDashPattern : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "d";
            }
        }
        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // The offset is written after the array, so it is the last operand and has to be taken
            // first.
            var offset = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            var dashArray = interpreter.Operands.GetLast<PdfArray>(interpreter.Reader, context.Owner);

            interpreter.GraphicState.StrokeDashOffset = offset.Value;

            // Each entry is read as a real. For [3 2] the state receives the list 3, 2. An empty
            // array gives an empty list.
            List<double> temp = new List<double>();
            for (int i = 0; i < dashArray.Count; i++)
            {
                PdfReal element;
                dashArray.TryGetElement(interpreter.Reader, context.Owner, i, out element);
                temp.Add(element.Value);
            }
            interpreter.GraphicState.StrokeDashArray = temp;
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, IEnumerable<double> dashArray, double dashOffset)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(dashArray, "dashArray");
           
            // The operand order here must mirror Execute: the array first and the offset last.
            this.WriteInternal(writer, context.Owner, new IPdfPrimitive[] { dashArray.ToList().ToPdfArray(), dashOffset.ToPdfReal() });
        }
    }
}
