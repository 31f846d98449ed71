/*
 * Handles the PDF "EI" operator. It turns the inline image stream, which arrives as an operand,
 * into an ImageXObject and paints it through Paint.PaintImage.
 */
using System.Diagnostics.CodeAnalysis;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Objects;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.InlineImage
{
    internal class EndInlineImage : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "EI";
            }
        }

        public override void Execute(IContentStreamInterpreter contentStreamInterpreter, 
            IPdfContentImportContext context)
        {
            // The inline image data is expected as the last operand, typed as
            // InlineImagePdfStream.
            InlineImagePdfStream stream = contentStreamInterpreter.Operands.GetLastAs<InlineImagePdfStream>();
            ImageXObject imageXObject = new ImageXObject(true);
            // Loading the image needs a resource context built from the current content's resource
            // holder and the owning import context.
            ResourcePdfImportContext resourceContext = 
                new ResourcePdfImportContext(context.ResourceHolder,
                    context.Owner);
            imageXObject.Load(contentStreamInterpreter.Reader, resourceContext, stream);
            Paint.PaintImage(contentStreamInterpreter, context, imageXObject);
        }
    }
}
