/*
 * Implements the PDF "BMC" operator. On import it creates a MarkedContent, tags it with the
 * optional name operand, adds it to the innermost open marked content or to the content root, and
 * pushes it, so later elements nest inside it until EndMarkedContent pops it.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent
{
    internal class BeginMarkedContent : MarkableContent
    {
        public override string Name
        {
            get
            {
                return "BMC";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // When marked content is ignored, nothing is created or pushed, so the stack stays
            // untouched and later content goes where it would go without this operator.
            if (context.Owner.ImportSettings.IgnoreMarkedContent)
            {
                return;
            }

            Telerik.Windows.Documents.Fixed.Model.MarkedContent markedContent = new Telerik.Windows.Documents.Fixed.Model.MarkedContent();

            // With no operands, the marked content gets no Tag assignment.
            if (interpreter.Operands.Count > 0)
            {
                PdfName param = interpreter.Operands.GetFirst<PdfName>(interpreter.Reader, context.Owner);
                markedContent.Tag = new Marker(param.Value);
            }

            // The element is added to its parent before it is pushed, so it nests inside the
            // enclosing marked content rather than inside itself.
            MarkableContent.AddMarkableContent(interpreter, context, markedContent);
            interpreter.MarkedContents.Push(markedContent);
        }

        /// <summary>
        /// Writes the operator with the given tag name as its operand; the other overload writes
        /// the operator with no operands.
        /// </summary>
        internal void Write(PdfWriter writer, IPdfContentExportContext context, string name)
        {
            this.WriteInternal(writer, context.Owner, new PdfName(name));
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context)
        {
            this.WriteInternal(writer, context.Owner);
        }
    }
}
