/*
 * Maps between the fixed-document GoToRAction and its PDF action object, and passes the type name
 * GoToR to the base constructor. On export, CopyPropertiesFromOverride fills the destination,
 * associated file and new-window flag from the model action. On import, ToActionOverride builds a
 * fresh GoToRAction from those same three properties. The destination lives in the inherited
 * Destination property, so both directions must agree on the choice between named and explicit
 * destinations.
 */
using System;
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model.Actions;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    class GoToRActionObject : GoToActionObject
    {
        readonly DirectLoadOnDemandProperty<AssociatedFileObject> file;
        readonly DirectLoadOnDemandProperty<PdfBool> newWindow;

        public GoToRActionObject()
            : base("GoToR")
        {
            // Both entries are direct properties, unlike the reference properties of the
            // additional-actions classes; F is registered with true and NewWindow with false as
            // the descriptor's second argument.
            this.file = RegisterDirectProperty<AssociatedFileObject>(new PdfPropertyDescriptor("F", true));
            this.newWindow = RegisterDirectProperty<PdfBool>(new PdfPropertyDescriptor("NewWindow", false));
        }

        public AssociatedFileObject AssociatedFile
        {
            get
            {
                return this.file.GetValue(true);
            }

            set
            {
                this.file.SetValue(value);
            }
        }

        public PdfBool NewWindow
        {
            get
            {
                return this.newWindow.GetValue(true);
            }

            set
            {
                this.newWindow.SetValue(value);
            }
        }

        protected override void CopyPropertiesFromOverride(IPdfExportContext context, Telerik.Windows.Documents.Fixed.Model.Actions.Action action)
        {
            GoToRAction goToRAction = (GoToRAction)action;
            // An explicit Destination wins over NamedDestination when both are set, and when
            // neither is set the inherited Destination is left untouched.
            if (goToRAction.Destination != null)
            {
                DestinationObject destination = new DestinationObject();
                destination.CopyPropertiesFrom(context, goToRAction.Destination);
                this.Destination = destination;
            }
            else if (goToRAction.NamedDestination != null)
            {
                NamedDestinationObject destination = new NamedDestinationObject();
                destination.CopyPropertiesFrom(context, goToRAction.NamedDestination);
                this.Destination = destination;
            }

            // The associated file is replaced with a new object copied from the model's File, and
            // OpenInNewWindow is converted through ToPdfBool, so both properties are set on every
            // export.
            this.AssociatedFile = new AssociatedFileObject();
            this.AssociatedFile.CopyPropertiesFrom(goToRAction.File);
            this.NewWindow = goToRAction.OpenInNewWindow.ToPdfBool();
        }

        protected override Telerik.Windows.Documents.Fixed.Model.Actions.Action ToActionOverride(PostScriptReader reader, IRadFixedDocumentImportContext context)
        {
            GoToRAction action = new GoToRAction();

            if (this.Destination != null)
            {
                // IsNamed decides which concrete type the inherited Destination holds, so the cast
                // matches what export stored: NamedDestinationObject for named targets and
                // DestinationObject otherwise.
                if (this.Destination.IsNamed)
                {
                    var namedDestination = (NamedDestinationObject)this.Destination;
                    action.NamedDestination = namedDestination.ToNamedDestination(context);
                }
                else
                {
                    var destination = (DestinationObject)this.Destination;
                    action.Destination = destination.ToDestination(reader, context);
                }
            }

            string fileName = PdfString.GetString(this.AssociatedFile.File.Value);
            action.File = fileName;

            // NewWindow is copied only when the entry is present; otherwise OpenInNewWindow keeps
            // the value the new GoToRAction was created with.
            if (this.NewWindow != null)
            {
                action.OpenInNewWindow = this.NewWindow.Value;
            }

            return action;
        }
    }
}
