/*
 * Selects or clears a radio button group during an incremental update. Selecting writes the chosen
 * widget's on-state name into the field's V entry, then sets each widget's AS to either its on
 * state or Off. How widgets are matched depends on the radios-in-unison field flag and on whether
 * the field has options. Clearing removes V and turns every widget Off. All reads use the existing
 * dictionaries, and all writes go to the cloned field and widget dictionaries.
 */
using System.Globalization;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;
using PdfModel = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms
{
    class RadioButtonPropertiesEditor : TwoStateAppearanceFieldPropertiesEditor
    {
        public RadioButtonPropertiesEditor(PdfIncrementalStreamExportContext context, PdfFormFieldSource field)
            : base(context, field)
        {
        }

        public void SetValue(int widgetIndex)
        {
            var context = this.Field.FileSource.Context;
            var selectedWidgetDictionary = this.Field.WidgetObjects[widgetIndex].GetContent<PdfDictionary>();

            var hasAppearanceState = selectedWidgetDictionary.TryGetElement(context.Reader, context, "AS", out PdfName appearanceStateElement);
            // A widget whose AS is any name other than Off is already shown as selected, so
            // selecting it again writes nothing. A widget with no on state is also left alone.
            var isCurrentlySelected = hasAppearanceState && appearanceStateElement.Value != "Off";

            if (!isCurrentlySelected && this.TryGetWidgetOnState(widgetIndex, out string onStateName))
            {
                var fieldDictionary = this.GetClonedFieldDictionary();
                fieldDictionary["V"] = new PdfName(onStateName);

                if (this.ShouldUpdateRadiosInUnison())
                {
                    if (this.HasOptions())
                    {
                        this.SetWidgetsAppearanceInUnisonFromOptions(onStateName);
                    }
                    else
                    {
                        this.SetWidgetsAppearanceInUnison(onStateName);
                    }
                }
                else
                {
                    this.SetWidgetAppearance(widgetIndex, onStateName);
                }
            }
        }

        public void ClearValue()
        {
            // A field without V is already cleared, so no cloned dictionaries are created.
            var isAlreadyCleared = !this.Field.PdfDictionary.ContainsKey("V");
            if (!isAlreadyCleared)
            {
                var clonedFieldDictionary = this.GetClonedFieldDictionary();
                clonedFieldDictionary.Remove("V");

                for (int i = 0; i < this.Field.WidgetObjects.Length; i++)
                {
                    var clonedWidgetDictionary = this.GetClonedWidgetDictionary(i);
                    clonedWidgetDictionary["AS"] = new PdfName("Off");
                }
            }
        }

        private void SetWidgetsAppearanceInUnisonFromOptions(string onStateName)
        {
            // With radios in unison, widgets are matched by option value. Two widgets whose on
            // states are different indices into Opt, but which point to equal option values, are
            // turned on together.
            var optionValue = this.GetOptionValue(onStateName);
            for (int i = 0; i < this.Field.WidgetObjects.Length; i++)
            {
                // Widgets that report no on state are skipped and keep their current AS.
                if (this.TryGetWidgetOnState(i, out string widgetOnState))
                {
                    var widgetOptionValue = this.GetOptionValue(widgetOnState);
                    string stateToSet = widgetOptionValue != null && widgetOptionValue == optionValue ? widgetOnState : "Off";

                    var clonedWidgetDictionary = this.GetClonedWidgetDictionary(i);
                    clonedWidgetDictionary["AS"] = new PdfName(stateToSet);
                }
            }
        }

        private void SetWidgetsAppearanceInUnison(string onStateName)
        {
            for (int i = 0; i < this.Field.WidgetObjects.Length; i++)
            {
                if (this.TryGetWidgetOnState(i, out string widgetOnStateName))
                {
                    // Here widgets are matched by the raw on-state name, so every widget that
                    // shares the selected name is turned on.
                    string stateToSet = onStateName == widgetOnStateName ? onStateName : "Off";

                    var clonedWidgetDictionary = this.GetClonedWidgetDictionary(i);
                    clonedWidgetDictionary["AS"] = new PdfName(stateToSet);
                }
            }
        }

        private void SetWidgetAppearance(int selectedWidgetIndex, string onStateName)
        {
            // Without the unison flag, only the selected index is turned on. Every other widget is
            // set to Off, including widgets with no on state.
            for (int i = 0; i < this.Field.WidgetObjects.Length; i++)
            {
                string appearanceState = i == selectedWidgetIndex ? onStateName : "Off";

                var clonedWidgetDictionary = this.GetClonedWidgetDictionary(i);
                clonedWidgetDictionary["AS"] = new PdfName(appearanceState);
            }
        }

        private string GetOptionValue(string onStateName)
        {
            string optionValue = null;
            // An on-state name that parses as an invariant-culture integer and names an existing
            // option maps to that option's value; otherwise the name itself is the value. For
            // example, "1" becomes option 1's value when TryGetOption finds it, while "Choice1"
            // stays "Choice1".
            if (!(int.TryParse(onStateName, NumberStyles.Integer, CultureInfo.InvariantCulture, out int optionIndex) && this.TryGetOption(optionIndex, out optionValue)))
            {
                optionValue = onStateName;
            }

            return optionValue;
        }

        private bool ShouldUpdateRadiosInUnison()
        {
            var radiosInUnison = false;
            // The flags are read from the content of the field's indirect object, and a missing Ff
            // leaves the flag unset.
            var fieldDictionary = this.Field.IndirectObject.GetContent<PdfDictionary>();

            if (this.Field.FileSource.Context.TryGetNestedPrimitive(fieldDictionary, new[] { "Ff" }, out PdfInt fieldFlagsElement))
            {
                var fieldFlags = new FlagReader<FieldFlag>(fieldFlagsElement.Value);
                radiosInUnison = fieldFlags.IsSet(FieldFlag.RadiosInUnison);
            }

            return radiosInUnison;
        }
    }
}
