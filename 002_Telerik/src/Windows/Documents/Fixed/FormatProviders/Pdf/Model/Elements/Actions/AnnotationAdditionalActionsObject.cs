/*
 * Holds the ten trigger actions of an annotation's additional-actions dictionary as PDF object
 * properties. The constructor registers each field under its dictionary key, and each property
 * then reads through GetValue(true) and writes through SetValue on the matching field. The
 * registered descriptor is therefore what ties a key in the file to a property here.
 * FormFieldAdditionalActionObject derives from this class and adds its own keys on top of these
 * ten.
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
    class AnnotationAdditionalActionsObject : PdfObject
    {
        /// <summary>
        /// Each field is the handle returned by registration in the constructor, which is the only
        /// place a key is linked to a property; all ten hold ActionObject values.
        /// </summary>
        readonly ReferenceLoadOnDemandProperty<ActionObject> mouseEnterAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> mouseExitAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> mouseDownAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> mouseUpAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> onFocusAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> onBlurAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> onAnnotationPageOpenAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> onAnnotationPageCloseAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> onPageVisibleAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> onPageInvisibleAction;

        /// <summary>
        /// Registers E, X, D, U, Fo, Bl, PO, PC, PV and PI, the entry keys the PDF standard defines
        /// for an annotation's additional-actions dictionary: mouse enter, exit, down and up,
        /// focus, blur, page open, page close, page visible and page invisible. A key spelled
        /// differently here would leave that entry unmatched, and a derived class must pick keys
        /// that do not repeat these ten.
        /// </summary>
        public AnnotationAdditionalActionsObject()
        {
            this.mouseEnterAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("E"));
            this.mouseExitAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("X"));
            this.mouseDownAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("D"));
            this.mouseUpAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("U"));
            this.onFocusAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("Fo"));
            this.onBlurAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("Bl"));
            this.onAnnotationPageOpenAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("PO"));
            this.onAnnotationPageCloseAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("PC"));
            this.onPageVisibleAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("PV"));
            this.onPageInvisibleAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("PI"));
        }

        /// <summary>
        /// Every property in this class has this shape: the getter asks its field for the value
        /// with GetValue(true) and the setter hands the value to SetValue, so the property keeps no
        /// state of its own.
        /// </summary>
        internal ActionObject MouseEnterAction
        {
            get
            {
                return this.mouseEnterAction.GetValue(true);
            }

            set
            {
                this.mouseEnterAction.SetValue(value);
            }
        }

        internal ActionObject MouseExitAction
        {
            get
            {
                return this.mouseExitAction.GetValue(true);
            }

            set
            {
                this.mouseExitAction.SetValue(value);
            }
        }

        internal ActionObject MouseDownAction
        {
            get
            {
                return this.mouseDownAction.GetValue(true);
            }

            set
            {
                this.mouseDownAction.SetValue(value);
            }
        }

        internal ActionObject MouseUpAction
        {
            get
            {
                return this.mouseUpAction.GetValue(true);
            }

            set
            {
                this.mouseUpAction.SetValue(value);
            }
        }

        internal ActionObject OnFocusAction
        {
            get
            {
                return this.onFocusAction.GetValue(true);
            }

            set
            {
                this.onFocusAction.SetValue(value);
            }
        }

        internal ActionObject OnBlurAction
        {
            get
            {
                return this.onBlurAction.GetValue(true);
            }

            set
            {
                this.onBlurAction.SetValue(value);
            }
        }

        /// <summary>
        /// Mapped to PO; together with PC below, these are the open and close triggers for the page
        /// that holds the annotation.
        /// </summary>
        internal ActionObject OnAnnotationPageOpenAction
        {
            get
            {
                return this.onAnnotationPageOpenAction.GetValue(true);
            }

            set
            {
                this.onAnnotationPageOpenAction.SetValue(value);
            }
        }

        internal ActionObject OnAnnotationPageCloseAction
        {
            get
            {
                return this.onAnnotationPageCloseAction.GetValue(true);
            }

            set
            {
                this.onAnnotationPageCloseAction.SetValue(value);
            }
        }

        /// <summary>
        /// PV here and PI below are the page-visible and page-invisible triggers and follow the
        /// same delegation as the other properties.
        /// </summary>
        internal ActionObject OnPageVisibleAction
        {
            get
            {
                return this.onPageVisibleAction.GetValue(true);
            }

            set
            {
                this.onPageVisibleAction.SetValue(value);
            }
        }

        internal ActionObject OnPageInvisibleAction
        {
            get
            {
                return this.onPageInvisibleAction.GetValue(true);
            }

            set
            {
                this.onPageInvisibleAction.SetValue(value);
            }
        }
    }
}
