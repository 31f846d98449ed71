using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms
{
    class ListBoxPropertiesEditor : ChoiceFieldPropertiesEditor
    {
        public ListBoxPropertiesEditor(PdfIncrementalStreamExportContext context, PdfFormFieldSource field)
            : base(context, field)
        {
        }

        public void SetValue(int[] sortedSelectedIndices)
        {
            // Null or empty input clears both V and I, leaving nothing selected.
            if (sortedSelectedIndices == null || sortedSelectedIndices.Length == 0)
            {
                var clonedFieldDictionary = this.GetClonedFieldDictionary();
                clonedFieldDictionary.Remove("V");
                clonedFieldDictionary.Remove("I");
            }
            else
            {
                if (this.FieldHasOptions)
                {
                    var clonedFieldDictionary = this.GetClonedFieldDictionary();
                    clonedFieldDictionary["V"] = new PdfArray(
                        sortedSelectedIndices.Select(i => this.GetOptionValue(i).ToPdfString()));
                    clonedFieldDictionary["I"] = sortedSelectedIndices.ToPdfArray();
                }
            }
        }
    }
}
