/*
 * Handles the gs operator. On import it resolves a named resource to an external graphics state
 * and merges that state's properties into the interpreter's current graphics state. On export it
 * writes the given resource name as the single operand.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    internal class SetGraphicsStateDictionary : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "gs";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // The name is resolved in two steps. The content context first maps it to the raw
            // ExtGState object, and the owner then converts that object into the model's
            // ExtGState. Only after that are the properties applied to the current graphics state.
            PdfName dictionaryName = interpreter.Operands.GetLast<PdfName>(interpreter.Reader, context.Owner);
            Model.Elements.GraphicsState.ExtGStateObject pdfExtGState = context.GetExtGState(interpreter.Reader, dictionaryName);
            Data.ExtGState extGState = context.Owner.GetExtGState(interpreter.Reader, pdfExtGState);
            interpreter.GraphicState.UpdateProperties(extGState);
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, string dictionaryName)
        {
            this.WriteInternal(writer, context.Owner, new IPdfPrimitive[] { new PdfName(dictionaryName) });
        }
    }
}
