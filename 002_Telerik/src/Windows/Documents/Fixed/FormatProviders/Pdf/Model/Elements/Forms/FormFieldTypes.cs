/*
 * Values of the PDF field type entry, one each for button, text, choice and signature fields.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms
{
    static class FormFieldTypes
    {
        public const string Button = "Btn";
        public const string Text = "Tx";
        public const string Choice = "Ch";
        public const string Signature = "Sig";
    }
}
