/*
 * Maps PDF action dictionaries to and from the document model's action objects, and describes a
 * page's additional-actions dictionary. Each action class registers its dictionary keys in its
 * constructor. On export, CopyPropertiesFromOverride fills those keys from a model action. On
 * import, ToActionOverride builds a new model action from the loaded values.
 * JavaScriptActionObject also offers a deferred path: SetJavaScriptPrimitive keeps a raw
 * primitive, and LoadFromStore or CopyPropertiesTo loads it later through the import context.
 * PageAdditionalActionsObject only holds the actions for page open and page close, for other code
 * to read or set.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    /// <summary>
    /// Holds the script of a JavaScript action as a stream under the JS key. Script can be filled
    /// in two ways: by the normal property loading of the base class, or later from a primitive
    /// kept in store.
    /// </summary>
    internal class JavaScriptActionObject : ActionObject
    {
        private const string JavaScriptName = "JS";
        private readonly Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.DirectLoadOnDemandProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.JavaScriptStream> script = default;
        /// <summary>
        /// A primitive handed over by SetJavaScriptPrimitive that has not been loaded yet; null
        /// means nothing is pending.
        /// </summary>
        private Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive store;

        public JavaScriptActionObject() : base("JavaScript")
        {
            // The registered property returned here is the object the Script accessor reads and
            // writes.
            script = RegisterDirectProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.JavaScriptStream>(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.PdfPropertyDescriptor(JavaScriptName, true));
        }
        
        protected override void CopyPropertiesFromOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfExportContext context, Telerik.Windows.Documents.Fixed.Model.Actions.Action action)
        {
            // The cast throws InvalidCastException if the caller passes any action other than a
            // JavaScriptAction.
            Telerik.Windows.Documents.Fixed.Model.Actions.JavaScriptAction javaScriptAction = (Telerik.Windows.Documents.Fixed.Model.Actions.JavaScriptAction)action;
            // A null script leaves Script as it was, so no stream is created for it.
            if (javaScriptAction.Script != null)
            {
                // Encoding.Default is the platform's default encoding: UTF-8 on .NET Core and
                // later, the system ANSI code page on .NET Framework.
                byte[] scriptbytes = System.Text.Encoding.Default.GetBytes(javaScriptAction.Script);
                this.Script = new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.JavaScriptStream(scriptbytes);
            }
        }

        /// <summary>
        /// Both arguments are checked first, even though only Script is read. When no stream is
        /// present, the new action keeps its default Script.
        /// </summary>
        protected override Telerik.Windows.Documents.Fixed.Model.Actions.Action ToActionOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PostScriptReader reader, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IRadFixedDocumentImportContext context)
        {
            Telerik.Windows.Documents.Utilities.Guard.ThrowExceptionIfNull<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PostScriptReader>(reader, "reader");
            Telerik.Windows.Documents.Utilities.Guard.ThrowExceptionIfNull<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IRadFixedDocumentImportContext>(context, "context");
            Telerik.Windows.Documents.Fixed.Model.Actions.JavaScriptAction action = new Telerik.Windows.Documents.Fixed.Model.Actions.JavaScriptAction();
            if (this.Script != null)
            {
                // The stream's raw Data bytes are turned back into text here, the reverse of the
                // byte conversion done on export.
                string scriptString = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfString.GetString(this.Script.Data);
                action.Script = scriptString;
            }
            return action;
        }

        /// <summary>
        /// Fills an existing action instead of creating one. LoadFromStore runs first, so a
        /// primitive given to SetJavaScriptPrimitive becomes Script before it is read. If nothing
        /// is pending, Script holds whatever was loaded or assigned earlier. A null Script leaves
        /// action.Script untouched.
        /// </summary>
        internal void CopyPropertiesTo(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PostScriptReader reader, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IRadFixedDocumentImportContext context, Telerik.Windows.Documents.Fixed.Model.Actions.JavaScriptAction action)
        {
            this.LoadFromStore(reader, context);
            if (this.Script != null)
            {
                action.Script = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfString.GetString(this.Script.Data);
            }
        }

        /// <summary>
        /// Turns the pending primitive into property values. Reader and context are only used when
        /// a primitive is pending.
        /// </summary>
        internal void LoadFromStore(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PostScriptReader reader, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IRadFixedDocumentImportContext context)
        {
            // With nothing pending, the method returns before touching the context.
            if (this.store == null)
            {
                return;
            }
            Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive pdfPrimitive = this.store;
            Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IndirectReference referenre = pdfPrimitive as Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IndirectReference;
            // An indirect reference must be resolved to its object before loading. A direct
            // primitive skips this block and is loaded as it is.
            if (referenre != null)
            {
                // The context's cache is tried first. Only on a miss is the object read from the
                // file and then registered, so a later lookup of the same reference reuses it
                // instead of reading it again.
                if (!context.TryGetIndirectObject(referenre, out pdfPrimitive))
                {
                    Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IndirectObject indirectObject = context.ReadIndirectObject(referenre);
                    pdfPrimitive = indirectObject.Content;
                    context.RegisterIndirectObject(referenre, pdfPrimitive);
                }
            }
            
            // Loading fills this object's registered properties, including Script, from the
            // resolved primitive, or from a direct (non-reference) primitive as it is.
            this.Load(reader, context, pdfPrimitive);
            // The store is cleared on every path, so a second call does nothing and the primitive
            // is loaded at most once.
            this.store = null;
        }

        /// <summary>
        /// Null is rejected. A new primitive replaces any still-pending one, and nothing is parsed
        /// until LoadFromStore runs.
        /// </summary>
        internal void SetJavaScriptPrimitive(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive primitive)
        {
            
            Telerik.Windows.Documents.Utilities.Guard.ThrowExceptionIfNull<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive>(primitive, "primitive");
            this.store = primitive;
        }

        /// <summary>
        /// Reads and writes go through the property registered under JS.
        /// </summary>
        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.JavaScriptStream Script
        {
            get { return this.script.GetValue(true); }
            set { this.script.SetValue(value); }
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    /// <summary>
    /// Represents a Launch action: the file to open under F, held as an AssociatedFileObject, and
    /// an optional NewWindow flag.
    /// </summary>
    internal class LaunchActionObject : ActionObject
    {
        private readonly Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.DirectLoadOnDemandProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles.AssociatedFileObject> file = default;
        private readonly Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.DirectLoadOnDemandProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfBool> newWindow = default;

        public LaunchActionObject() : base("Launch")
        {
            file = RegisterDirectProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles.AssociatedFileObject>(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.PdfPropertyDescriptor("F", true));
            
            newWindow = RegisterDirectProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfBool>(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.PdfPropertyDescriptor("NewWindow", false));
        }

        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles.AssociatedFileObject AssociatedFile
        {
            get { return file.GetValue(true); }
            set { file.SetValue(value); }
        }

        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfBool NewWindow
        {
            get { return newWindow.GetValue(true); }
            set { newWindow.SetValue(value); }
        }

        /// <summary>
        /// Export always creates a fresh AssociatedFileObject, even if one was set before, and
        /// copies the model's File into it. NewWindow is always written, converted from
        /// OpenInNewWindow.
        /// </summary>
        protected override void CopyPropertiesFromOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfExportContext context, Telerik.Windows.Documents.Fixed.Model.Actions.Action action)
        {
            Telerik.Windows.Documents.Fixed.Model.Actions.LaunchAction launchAction = (Telerik.Windows.Documents.Fixed.Model.Actions.LaunchAction)action;
            this.AssociatedFile = new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles.AssociatedFileObject();
            this.AssociatedFile.CopyPropertiesFrom(launchAction.File);
            this.NewWindow = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities.PdfObjectsExtensions.ToPdfBool(launchAction.OpenInNewWindow);
        }

        /// <summary>
        /// The path is read from AssociatedFile.File.Value. NewWindow is optional, and when it is
        /// absent OpenInNewWindow keeps the LaunchAction default.
        /// </summary>
        protected override Telerik.Windows.Documents.Fixed.Model.Actions.Action ToActionOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PostScriptReader reader, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IRadFixedDocumentImportContext context)
        {
            Telerik.Windows.Documents.Fixed.Model.Actions.LaunchAction launchAction = new Telerik.Windows.Documents.Fixed.Model.Actions.LaunchAction();
            string pathToFile = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfString.GetString(this.AssociatedFile.File.Value);
            launchAction.File = pathToFile;
            if (this.NewWindow != null)
            {
                launchAction.OpenInNewWindow = this.NewWindow.Value;
            }
            return launchAction;
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    /// <summary>
    /// Represents a Named action: S holds the subtype name and N holds the name of the action to
    /// run, which must match a NamedActionType member on import.
    /// </summary>
    internal class NamedActionObject : ActionObject
    {
        private const string SubtypeName = "S";
        private const string NameName = "N";
        private const string NamedValue = "Named";
        private readonly Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.DirectLoadOnDemandProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName> name = default;
        private readonly Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.DirectLoadOnDemandProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName> subtype = default;

        public NamedActionObject()
        {
            name = RegisterDirectProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName>(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.PdfPropertyDescriptor("N", true));
            subtype = RegisterDirectProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName>(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.PdfPropertyDescriptor("S", true));
        }

        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName ActionName
        {
            get { return name.GetValue(true); }
            set { name.SetValue(value); }
        }
        
        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName Subtype
        {
            get { return subtype.GetValue(true); }
            set { subtype.SetValue(value); }
        }

        protected override void CopyPropertiesFromOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfExportContext context, Telerik.Windows.Documents.Fixed.Model.Actions.Action action)
        {
            Telerik.Windows.Documents.Fixed.Model.Actions.NamedAction namedAction = (Telerik.Windows.Documents.Fixed.Model.Actions.NamedAction)action;
            // The literal here equals the NamedValue constant.
            this.Subtype = new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName("Named");
            // ToString on the enum gives the member's name, which is the text Enum.TryParse turns
            // back into the same member on import.
            this.ActionName = new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName(namedAction.Type.ToString());
        }

        protected override Telerik.Windows.Documents.Fixed.Model.Actions.Action ToActionOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PostScriptReader reader, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IRadFixedDocumentImportContext context)
        {
            Telerik.Windows.Documents.Fixed.Model.Actions.NamedActionType namedActionType;
            // Enum.TryParse is case-sensitive in this overload. It also accepts a numeric string
            // and returns that number as the enum value.
            if (Enum.TryParse<Telerik.Windows.Documents.Fixed.Model.Actions.NamedActionType>(this.ActionName.Value, out namedActionType))
            {
                return new Telerik.Windows.Documents.Fixed.Model.Actions.NamedAction(namedActionType);
            }
            // Any name that does not parse stops the import of this action with
            // NotSupportedActionException, which carries the raw name as its second argument.
            throw new Telerik.Windows.Documents.Fixed.Exceptions.NotSupportedActionException("NamedAction type is not supported: " + this.ActionName.Value, this.ActionName.Value);
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    /// <summary>
    /// Holds a page's additional actions: O for the action on page open and C for the action on
    /// page close. Both use RegisterReferenceProperty, unlike the direct registration the action
    /// classes use.
    /// </summary>
    internal class PageAdditionalActionsObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common.PdfObject
    {
        private readonly Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.ReferenceLoadOnDemandProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.ActionObject> onPageOpenAction = default;
        private readonly Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.ReferenceLoadOnDemandProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.ActionObject> onPageCloseAction = default;

        public PageAdditionalActionsObject() : base()
        {
            this.onPageOpenAction = this.RegisterReferenceProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.ActionObject>(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.PdfPropertyDescriptor("O"));
            this.onPageCloseAction = this.RegisterReferenceProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.ActionObject>(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.PdfPropertyDescriptor("C"));
        }

        internal Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.ActionObject OnPageOpenAction
        {
            get { return this.onPageOpenAction.GetValue(true); }
            set { this.onPageOpenAction.SetValue(value); }
        }

        internal Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.ActionObject OnPageCloseAction
        {
            get { return this.onPageCloseAction.GetValue(true); }
            set { this.onPageCloseAction.SetValue(value); }
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    /// <summary>
    /// Represents a ResetForm action. S holds the subtype, Fields lists field names, and Flags
    /// chooses whether those names are the fields to reset or the fields to leave alone.
    /// </summary>
    internal class ResetFormActionObject : ActionObject
    {
        private const string SubtypeName = "S";
        private const string FieldsName = "Fields";
        private const string FlagsName = "Flags";
        private const string ResetFormValue = "ResetForm";
        /// <summary>
        /// Flag 0 maps to ResetFormType.Include and flag 1 to Exclude, in both directions.
        /// </summary>
        private const int IncludeValue = 0;
        private const int ExcludeValue = 1;
        private readonly Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.DirectLoadOnDemandProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName> subtype = default;
        private readonly Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.DirectLoadOnDemandProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfArray> fields = default;
        private readonly Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.DirectLoadOnDemandProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfInt> flags = default;

        public ResetFormActionObject() 
        {
            subtype = RegisterDirectProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName>(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.PdfPropertyDescriptor("S", true));

            fields = RegisterDirectProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfArray>(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.PdfPropertyDescriptor(FieldsName, true));

            flags = RegisterDirectProperty<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfInt>(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.PdfPropertyDescriptor(FlagsName, true));
        }

        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName Subtype
        {
            get { return subtype.GetValue(true); }
            set { subtype.SetValue(value); }
        }

        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfArray Fields
        {
            get { return fields.GetValue(true); }
            set { fields.SetValue(value); }
        }

        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfInt Flags
        {
            get { return flags.GetValue(true); }
            set { flags.SetValue(value); }
        }

        protected override void CopyPropertiesFromOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfExportContext context, Telerik.Windows.Documents.Fixed.Model.Actions.Action action)
        {
            Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormAction resetFormAction = (Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormAction)action;

            this.Subtype = new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName("ResetForm");
            // GetFlags turns the model's ResetFormType into 0 or 1.
            this.Flags = new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfInt(ResetFormActionObject.GetFlags(resetFormAction));
            // Fields always starts as an empty array, so an action with no field names still
            // writes an empty Fields array rather than leaving it out.
            this.Fields = new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfArray(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive[0]);
            for (int i = 0; i < resetFormAction.Fields.Count; i++)
            {
                string field = resetFormAction.Fields[i];
                // Each name is written as a literal string of StringType.ASCII, in the model's
                // list order.
                this.Fields.Add(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfLiteralString(field, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.StringType.ASCII));
            }
        }

        protected override Telerik.Windows.Documents.Fixed.Model.Actions.Action ToActionOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PostScriptReader reader, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IRadFixedDocumentImportContext context)
        {
            Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormAction resetFormAction = new Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormAction();
            // Flags and Fields are optional on import. A missing one leaves the matching
            // ResetFormAction property at its default.
            if (this.Flags != null)
            {
                resetFormAction.ResetFormType = this.GetIsInclusionMode();
            }

            if (this.Fields != null)
            {
                resetFormAction.Fields = this.GetFields();
            }
            return resetFormAction;
        }

        /// <summary>
        /// Include gives 0 and Exclude gives 1. Any other ResetFormType value also gives 1, so for
        /// example an unnamed cast value such as (ResetFormType)5 is exported as Exclude.
        /// </summary>
        private static int GetFlags(Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormAction resetAction)
        {
            Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormType resetFormType = resetAction.ResetFormType;
            int result;
            switch (resetFormType)
            {
            case Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormType.Include:
                result = IncludeValue;
                break;
            case Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormType.Exclude:
                result = ExcludeValue;
                break;
            default:
                result = ExcludeValue;
                break;
            }
            return result;
        }

        /// <summary>
        /// Only the exact values 0 and 1 are accepted. A file with Flags 2, for example, throws
        /// NotSupportedActionException carrying "2". Import is therefore stricter than GetFlags on
        /// export.
        /// </summary>
        private Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormType GetIsInclusionMode()
        {
            int value = this.Flags.Value;
            Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormType result;
            switch (value)
            {
            case IncludeValue:
                result = Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormType.Include;
                break;
            case ExcludeValue:
                result = Telerik.Windows.Documents.Fixed.Model.Actions.ResetFormType.Exclude;
                break;
            default:
                throw new Telerik.Windows.Documents.Fixed.Exceptions.NotSupportedActionException("ResetForm Flags are not supported: " + this.Flags.Value.ToString(), this.Flags.Value.ToString());
            }
            return result;
        }

        /// <summary>
        /// Every element is cast to PdfLiteralString, so an array holding any other primitive type
        /// throws InvalidCastException. Names are taken with ToString, in array order.
        /// </summary>
        private List<string> GetFields()
        {
            List<string> list = new List<string>();
            foreach (Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive pdfPrimitive in this.Fields)
            {
                Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfLiteralString field = (Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfLiteralString)pdfPrimitive;
                list.Add(field.ToString());
            }
            return list;
        }
    }
}


namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    /// <summary>
    /// Stands in for any action kind this model does not map. It keeps only the name given to the
    /// base class.
    /// </summary>
    internal class UnsupportedActionObject : ActionObject
    {
        public UnsupportedActionObject(string name) : base(name)
        {
        }

        /// <summary>
        /// Export copies nothing from the model action, so only what the base class writes is
        /// produced.
        /// </summary>
        protected override void CopyPropertiesFromOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfExportContext context, Telerik.Windows.Documents.Fixed.Model.Actions.Action action)
        {
        }

        protected override Telerik.Windows.Documents.Fixed.Model.Actions.Action ToActionOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PostScriptReader reader, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IRadFixedDocumentImportContext context)
        {
            // Import passes the stored name on, so the model still knows which action kind the
            // file contained.
            return new Telerik.Windows.Documents.Fixed.Model.Actions.UnsupportedAction(this.Name.Value);
        }
    }
}
