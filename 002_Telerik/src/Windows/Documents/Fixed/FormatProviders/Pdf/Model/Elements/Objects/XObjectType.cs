/*
 * The two XObject subtypes the model handles: image and form.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects
{
    enum XObjectType
    {
        Image,

        Form
    }
}
