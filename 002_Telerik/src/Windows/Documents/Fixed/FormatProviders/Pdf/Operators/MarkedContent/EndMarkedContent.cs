/*
 * Implements the PDF "EMC" operator, which closes the innermost marked content opened by BMC or
 * BDC by popping it from the interpreter's stack.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent
{
    internal class EndMarkedContent : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "EMC";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // Matches the begin operators: when marked content is ignored, nothing was pushed, so
            // there is nothing to pop.
            if (context.Owner.ImportSettings.IgnoreMarkedContent)
            {
                return;
            }

            // An EMC with no open marked content is skipped instead of failing on an empty stack.
            if (interpreter.MarkedContents.Count > 0)
            {
                Telerik.Windows.Documents.Fixed.Model.MarkedContent markedContent = interpreter.MarkedContents.Pop();
            }
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context)
        {
            this.WriteInternal(writer, context.Owner);
        }
    }
}
