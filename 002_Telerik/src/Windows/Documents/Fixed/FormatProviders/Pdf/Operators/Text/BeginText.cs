/*
 * Handles the BT operator, which opens a text object. Import resets both the text matrix and the
 * text line matrix to identity. Export writes the operator with no operands.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Utilities;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    internal class BeginText : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "BT";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // new Matrix() is the identity, so each text object starts positioning from the
            // origin, whatever earlier text objects did.
            interpreter.TextState.TextLineMatrix = new Matrix();
            // Matrix is a value type, so the two matrices start equal but are separate copies that
            // later operators can move independently.
            interpreter.TextState.TextMatrix = interpreter.TextState.TextLineMatrix;
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            this.WriteInternal(writer, context.Owner, new IPdfPrimitive[] { });
        }
    }
}
