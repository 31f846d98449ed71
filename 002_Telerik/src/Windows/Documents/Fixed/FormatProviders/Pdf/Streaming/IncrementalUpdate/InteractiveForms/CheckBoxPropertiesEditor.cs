/*
 * Turns a check box form field on or off during an incremental update. It writes either the
 * field's on-state name or Off into the field's V entry and into every widget's AS entry. The
 * current state is read from the field's existing dictionary, while edits go into the dictionaries
 * returned by GetClonedFieldDictionary and GetClonedWidgetDictionary.
 */
using Telerik.Windows.Documents.Fixed.Model.Resources;
using PdfModel = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms
{
    class CheckBoxPropertiesEditor : TwoStateAppearanceFieldPropertiesEditor
    {
        public CheckBoxPropertiesEditor(PdfIncrementalStreamExportContext context, PdfFormFieldSource field)
            : base(context, field)
        {
        }

        public void SetIsChecked(bool isChecked)
        {
            PdfSourceImportContext context = this.Field.FileSource.Context;

            // The box counts as checked only when V reads as a name other than Off, so a missing V
            // is treated as unchecked.
            bool isCurrentlyChecked = this.Field.PdfDictionary.TryGetElement(context.Reader, context, "V", out PdfModel.Types.PdfName valueElement) && valueElement.Value != "Off";
            bool shouldUpdate = isChecked != isCurrentlyChecked;
            // Nothing is written when the requested state already matches the current one, so
            // repeated calls add no changes.
            if (shouldUpdate)
            {
                string onStateName = isChecked ? this.GetOnStateName() : "Off";

                PdfModel.Types.PdfDictionary fieldDictionary = this.GetClonedFieldDictionary();
                fieldDictionary["V"] = new PdfModel.Types.PdfName(onStateName);

                // Every widget gets the same state name as the field value, which keeps V and each
                // AS in step.
                for (int i = 0; i < this.Field.WidgetObjects.Length; i++)
                {
                    PdfModel.Types.PdfDictionary widgetDictionary = this.GetClonedWidgetDictionary(i);
                    widgetDictionary["AS"] = new PdfModel.Types.PdfName(onStateName);
                }
            }
        }

        /// <summary>
        /// Takes the on-state name from the first source that has one: the first Opt entry, then a
        /// V value other than Off, then the first widget that reports an on state, and finally Yes.
        /// </summary>
        private string GetOnStateName()
        {
            PdfSourceImportContext context = this.Field.FileSource.Context;

            if (this.Field.PdfDictionary.TryGetElement(context.Reader, context, "Opt", out PdfModel.Types.PdfArray options) && options.Count > 0)
            {
                var onAppearance = options[0];
                return onAppearance.ToString();
            }

            if (this.Field.PdfDictionary.TryGetElement(context.Reader, context, "V", out PdfModel.Types.PdfName valueElement) && valueElement.Value != "Off")
            {
                return valueElement.Value;
            }

            for (int i = 0; i < this.Field.WidgetObjects.Length; i++)
            {
                if (this.TryGetWidgetOnState(i, out string onState))
                {
                    return onState;
                }
            }

            return "Yes";
        }
    }
}
