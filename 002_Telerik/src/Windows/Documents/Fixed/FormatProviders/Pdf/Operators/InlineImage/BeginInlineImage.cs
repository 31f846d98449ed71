/*
 * Represents the PDF "BI" operator, which opens an inline image.
 */
using System.Diagnostics.CodeAnalysis;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.InlineImage
{
    internal class BeginInlineImage : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "BI";
            }
        }

        /// <summary>
        /// Nothing happens here: the image is built when EndInlineImage runs, from the inline image
        /// stream left in the operands.
        /// </summary>
        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
        }
    }
}
