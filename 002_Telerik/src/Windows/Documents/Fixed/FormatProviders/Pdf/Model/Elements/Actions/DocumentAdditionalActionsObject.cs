/*
 * Holds the five document-level trigger actions, keyed WC, WS, DS, WP and DP, as PDF object
 * properties. Each key is registered once in the constructor, and the resulting field backs one
 * property whose getter calls GetValue(true) and whose setter calls SetValue, so nothing is cached
 * in the property itself.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    class DocumentAdditionalActionsObject : PdfObject
    {
        readonly ReferenceLoadOnDemandProperty<ActionObject> willCloseAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> willSaveAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> didSaveAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> willPrintAction;
        readonly ReferenceLoadOnDemandProperty<ActionObject> didPrintAction;

        /// <summary>
        /// These keys follow the PDF standard's document additional-actions dictionary: will close,
        /// will save, did save, will print and did print. The class derives directly from PdfObject
        /// rather than from the annotation class, so none of the annotation keys are registered
        /// here.
        /// </summary>
        public DocumentAdditionalActionsObject()
        {
            this.willCloseAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("WC"));
            this.willSaveAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("WS"));
            this.didSaveAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("DS"));
            this.willPrintAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("WP"));
            this.didPrintAction = RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("DP"));
        }

        /// <summary>
        /// WillCloseAction reads and writes the WC entry; the four properties below map to WS, DS,
        /// WP and DP in the same order as the registrations.
        /// </summary>
        internal ActionObject WillCloseAction
        {
            get
            {
                return this.willCloseAction.GetValue(true);
            }

            set
            {
                this.willCloseAction.SetValue(value);
            }
        }

        internal ActionObject WillSaveAction
        {
            get
            {
                return this.willSaveAction.GetValue(true);
            }

            set
            {
                this.willSaveAction.SetValue(value);
            }
        }

        internal ActionObject DidSaveAction
        {
            get
            {
                return this.didSaveAction.GetValue(true);
            }

            set
            {
                this.didSaveAction.SetValue(value);
            }
        }

        internal ActionObject WillPrintAction
        {
            get
            {
                return this.willPrintAction.GetValue(true);
            }

            set
            {
                this.willPrintAction.SetValue(value);
            }
        }

        internal ActionObject DidPrintAction
        {
            get
            {
                return this.didPrintAction.GetValue(true);
            }

            set
            {
                this.didPrintAction.SetValue(value);
            }
        }
    }
}
