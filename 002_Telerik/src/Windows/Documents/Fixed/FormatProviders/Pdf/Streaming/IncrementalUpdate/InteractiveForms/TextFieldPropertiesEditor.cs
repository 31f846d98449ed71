/*
 * Sets or clears a text field's value in the field dictionary during an incremental update.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms
{
    using Model = Fixed.Model;
    using PdfModel = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;

    class TextFieldPropertiesEditor : SingleStateAppearanceFieldPropertiesEditor
    {
        public TextFieldPropertiesEditor(PdfIncrementalStreamExportContext context, PdfFormFieldSource field)
            : base(context, field)
        {
        }

        public void SetValue(string text)
        {
            var clonedFieldDictionary = this.GetClonedFieldDictionary();
            // A null or empty string removes V instead of storing an empty PDF string; any other
            // text is written as a PDF string.
            if (string.IsNullOrEmpty(text))
            {
                clonedFieldDictionary.Remove("V");
            }
            else
            {
                clonedFieldDictionary["V"] = text.ToPdfString();
            }
        }
    }
}
