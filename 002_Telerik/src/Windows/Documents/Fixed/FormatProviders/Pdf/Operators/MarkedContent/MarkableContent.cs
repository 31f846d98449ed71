/*
 * Serves as the base for marked-content operators and offers helpers that place new content in the
 * right container. That container is the top of the interpreter's marked-content stack when a
 * block is open, and otherwise the content root. Because the top of the stack is the innermost
 * open block, content nests as deeply as BMC and BDC have opened blocks.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Objects;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent
{
    internal abstract class MarkableContent : ContentStreamOperator
    {
        /// <summary>
        /// Adds an element that is already built; the image and form helpers below instead have the
        /// container create the element and return it.
        /// </summary>
        protected static void AddMarkableContent(IContentStreamInterpreter interpreter, IPdfContentImportContext context,
            ContentElementBase element)
        {
            if (interpreter.MarkedContents.Count > 0)
            {
                Telerik.Windows.Documents.Fixed.Model.MarkedContent tag = interpreter.MarkedContents.Peek();
                tag.Content.Add(element);
            }
            else
            {
                context.ContentRoot.Content.Add(element);
            }
        }

        /// <summary>
        /// Creates an Image for the image source in the current container and returns the created
        /// Image.
        /// </summary>
        protected static Image AddMarkableImage(IContentStreamInterpreter interpreter, IPdfContentImportContext context,
            ImageSource imageSource)
        {
            Image result;

            if (interpreter.MarkedContents.Count > 0)
            {
                Telerik.Windows.Documents.Fixed.Model.MarkedContent tag = interpreter.MarkedContents.Peek();
                result = tag.Content.AddImage(imageSource);
            }
            else
            {
                result = context.ContentRoot.Content.AddImage(imageSource);
            }

            return result;
        }

        /// <summary>
        /// Uses the same placement rule for a Form created from the form source, returning the new
        /// Form.
        /// </summary>
        protected static Form AddMarkableForm(IContentStreamInterpreter
            interpreter, IPdfContentImportContext context, FormSource formSource)
        {
            Form result;

            if (interpreter.MarkedContents.Count > 0)
            {
                Telerik.Windows.Documents.Fixed.Model.MarkedContent tag = interpreter.MarkedContents.Peek();
                result = tag.Content.AddForm(formSource);
            }
            else
            {
                result = context.ContentRoot.Content.AddForm(formSource);
            }

            return result;
        }
    }
}
