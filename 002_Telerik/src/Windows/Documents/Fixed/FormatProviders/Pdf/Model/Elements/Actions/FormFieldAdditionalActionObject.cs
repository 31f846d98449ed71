/*
 * Extends the annotation additional actions with the four form-field triggers keyed K, F, V and C.
 * Because the base constructor runs first, an instance ends up with fourteen registered keys: the
 * ten inherited from AnnotationAdditionalActionsObject and the four added here. Each of these four
 * is exposed through a property that delegates to its field's GetValue(true) and SetValue.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    class FormFieldAdditionalActionObject : AnnotationAdditionalActionsObject
    {
        readonly ReferenceLoadOnDemandProperty<ActionObject> onKeystrokeAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> onFormatAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> onValidateAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> onCalculateAction;

        /// <summary>
        /// K, F, V and C are the PDF standard's keystroke, format, validate and calculate entries
        /// for a form field. None of them repeats an inherited key, so any key added here must
        /// first be checked against E, X, D, U, Fo, Bl, PO, PC, PV and PI.
        /// </summary>
        public FormFieldAdditionalActionObject()
        {
            this.onKeystrokeAction = this.RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("K"));
            this.onFormatAction = this.RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("F"));
            this.onValidateAction = this.RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("V"));
            this.onCalculateAction = this.RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("C"));
        }

        internal ActionObject OnKeystrokeAction
        {
            get
            {
                return this.onKeystrokeAction.GetValue(true);
            }

            set
            {
                this.onKeystrokeAction.SetValue(value);
            }
        }

        internal ActionObject OnFormatAction
        {
            get
            {
                return this.onFormatAction.GetValue(true);
            }

            set
            {
                this.onFormatAction.SetValue(value);
            }
        }

        internal ActionObject OnValidateAction
        {
            get
            {
                return this.onValidateAction.GetValue(true);
            }

            set
            {
                this.onValidateAction.SetValue(value);
            }
        }

        /// <summary>
        /// OnCalculateAction reads and writes the C entry, using the same delegation as the
        /// inherited properties.
        /// </summary>
        internal ActionObject OnCalculateAction
        {
            get
            {
                return this.onCalculateAction.GetValue(true);
            }

            set
            {
                this.onCalculateAction.SetValue(value);
            }
        }
    }
}
