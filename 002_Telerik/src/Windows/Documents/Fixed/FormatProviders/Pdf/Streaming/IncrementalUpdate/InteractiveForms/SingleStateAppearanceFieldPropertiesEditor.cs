/*
 * Replaces the normal appearance of a field's widgets with new form XObjects built from the
 * supplied form sources. Sources are matched to widgets by position: the first source goes to
 * widget 0, the next to widget 1, and so on.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms
{
    using Model = Fixed.Model;
    using PdfModel = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;

    class SingleStateAppearanceFieldPropertiesEditor : FormFieldPropertiesEditor
    {
        public SingleStateAppearanceFieldPropertiesEditor(PdfIncrementalStreamExportContext context, PdfFormFieldSource field)
            : base(context, field)
        {
        }

        public void SetAppearance(IEnumerable<Model.Resources.FormSource> normalAppearances)
        {
            Guard.ThrowExceptionIfNull(normalAppearances, "normalAppearances");

            int index = 0;
            foreach (var normalAppearanceSource in normalAppearances)
            {
                var clonedWidgetDictionary = this.GetClonedWidgetDictionary(index);

                // A null entry keeps that widget's existing appearance, but the index still
                // advances so later sources stay aligned with their widgets.
                if (normalAppearanceSource != null)
                {
                    var formXObject = new FormXObject();
                    // Each source's content is copied into a new FormXObject through the export
                    // context. It is then set as the normal appearance of a fresh AP dictionary,
                    // which replaces the widget's whole AP entry.
                    formXObject.CopyPropertiesFrom(this.context, normalAppearanceSource);

                    var appearances = new Appearances();
                    appearances.NormalAppearance = new Appearance(formXObject);

                    clonedWidgetDictionary["AP"] = appearances;
                }

                index++; 
            }
        }
    }
}
