/*
 * Declares a PDF object type in the marked-content model that registers no properties of its own.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;

    internal class ReferencedObject : PdfObject
    {
        public ReferencedObject()
        {
        }
    }
}
