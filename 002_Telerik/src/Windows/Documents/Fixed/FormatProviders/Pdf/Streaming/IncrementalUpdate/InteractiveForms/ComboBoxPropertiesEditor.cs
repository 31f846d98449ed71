/*
 * Writes a combo box selection into the field dictionary, either as free text or as an index into
 * the Opt array.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms
{
    using PdfModel = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;

    class ComboBoxPropertiesEditor : ChoiceFieldPropertiesEditor
    {
        public ComboBoxPropertiesEditor(PdfIncrementalStreamExportContext context, PdfFormFieldSource field)
            : base(context, field)
        {
        }

        public void SetValue(string customValue)
        {
            var clonedFieldDictionary = this.GetClonedFieldDictionary();
            clonedFieldDictionary.Remove("I");

            if (string.IsNullOrEmpty(customValue))
            {
                clonedFieldDictionary.Remove("V");
                return;
            }

            clonedFieldDictionary["V"] = customValue.ToPdfString();
        }

        public void SetValue(int selectedIndex)
        {
            if (this.FieldHasOptions)
            {
                var customValue = this.GetOptionValue(selectedIndex);
                var clonedFieldDictionary = this.GetClonedFieldDictionary();
                clonedFieldDictionary["V"] = customValue.ToPdfString();
                clonedFieldDictionary["I"] = new PdfModel.Types.PdfArray(new PdfModel.Types.IPdfPrimitive[] { new PdfModel.Types.PdfInt(selectedIndex) });
            }
        }
    }
}
