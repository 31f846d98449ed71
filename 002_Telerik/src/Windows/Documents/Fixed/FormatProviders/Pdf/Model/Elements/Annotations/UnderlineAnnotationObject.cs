/*
 * A text markup annotation object that fixes the markup type to Underline; all mapping is done by
 * the base class.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    using Telerik.Windows.Documents.Fixed.Model.Annotations;

    internal class UnderlineAnnotationObject : TextMarkupAnnotationObject
    {
        public UnderlineAnnotationObject()
            : base(TextMarkupAnnotationType.Underline)
        {
        }
    }
}
