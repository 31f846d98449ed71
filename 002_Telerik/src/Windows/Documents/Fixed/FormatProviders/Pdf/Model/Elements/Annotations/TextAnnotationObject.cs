/*
 * Maps a PDF text annotation to a TextAnnotation model. It has no entries of its own, so ToMarkup
 * only creates an empty model, and MarkupAnnotationObject then adds the popup, contents, opacity
 * and color.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.Model.Annotations;

    internal class TextAnnotationObject : MarkupAnnotationObject
    {
        protected override MarkupAnnotation ToMarkup(PostScriptReader reader, IRadFixedDocumentImportContext context, double pageHeight)
        {
            TextAnnotation markupModel = new TextAnnotation();
            return markupModel;
        }
    }
}
