/*
 * Shared base for the combo box and list box editors that turns an option index into the export
 * value stored in the field's Opt array. The array is looked up once in the constructor and kept
 * for later calls.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms
{
    class ChoiceFieldPropertiesEditor : SingleStateAppearanceFieldPropertiesEditor
    {
        private bool hasOptionsArray;
        private readonly PdfArray options;

        public ChoiceFieldPropertiesEditor(PdfIncrementalStreamExportContext context, PdfFormFieldSource field)
            : base(context, field)
        {
            PdfSourceImportContext importContext = this.Field.FileSource.Context;
            this.hasOptionsArray = this.Field.PdfDictionary.TryGetElement(importContext.Reader, importContext, "Opt", out this.options);
        }

        protected bool FieldHasOptions => this.hasOptionsArray;

        protected string GetOptionValue(int optionIndex)
        {
            // Throws when the field has no Opt array, so callers check FieldHasOptions first.
            Guard.ThrowExceptionIfFalse(this.FieldHasOptions, nameof(this.FieldHasOptions));

            var option = this.options[optionIndex];

            string customValue;
            // An Opt entry may be a two-element array pairing an export value with display text,
            // and then the first element, the export value, is used; a plain entry is used as it
            // stands.
            if (option.Type == PdfElementType.Array)
            {
                var arrayOption = (PdfArray)option;
                customValue = arrayOption[0].ToString();
            }
            else
            {
                customValue = option.ToString();
            }

            return customValue;
        }
    }
}
