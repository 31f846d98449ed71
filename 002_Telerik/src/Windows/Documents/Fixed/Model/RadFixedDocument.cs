/*
 * Holds the root of a fixed document: its pages, form fields, named destinations, embedded files,
 * document-level scripts, bookmarks and metadata, plus lazily created text, change-tracking and
 * page-cache helpers. Merge first clears signature values in both documents and clones the source.
 * It then drains each collection of the clone into this document in a fixed order, raising a
 * name-resolving event when an embedded file, script or form field name is already taken. Clone
 * sends every field, widget, page, destination, file, script and bookmark through one shared clone
 * context. Text export goes through a text format provider, either on this document or on a clone
 * trimmed to a page range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.FormatProviders.Text;
using Telerik.Windows.Documents.Fixed.Model.Actions;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;
using Telerik.Windows.Documents.Fixed.Model.Navigation;
using Telerik.Windows.Documents.Fixed.Search;
using Telerik.Windows.Documents.Fixed.Selection;
using Telerik.Windows.Documents.Fixed.Text;
using Telerik.Windows.Documents.TextRepresentation;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model
{
    /// <summary>
    /// Represents the root object in the fixed document element tree.
    /// It is responsible for inserting a collection of <see cref="Pages">Pages</see>.
    /// </summary>
    public class RadFixedDocument : FixedDocumentElementBase, IFixedDocument, IDestinationContainer, IOnExceptionEventRaiser
    {
        #region Fields

        /// <summary>
        /// These collections are built once in the constructor and never replaced. All but the
        /// script collection and the document info receive this document as their owner.
        /// </summary>
        readonly AcroForm acroForm;
        readonly PageCollection pages;
        readonly NamedDestinationsCollection namedDestinations;
        readonly EmbeddedFilesCollection embeddedFiles;
        readonly JavaScriptCollection javaScripts;
        readonly RadFixedDocumentInfo documentInfo;
        readonly BookmarksCollection bookmarks;

        /// <summary>
        /// Stays null until TextDocument is first read. It is then built by TextDocumentProvider.
        /// </summary>
        TextDocument textDocument;
        /// <summary>
        /// Created on first read of ChangesManager and kept for the life of the document.
        /// </summary>
        DocumentChangesManager changesManager;
        /// <summary>
        /// Falls back to an AllAtOncePagesCacheManager on first read unless a manager was assigned
        /// earlier.
        /// </summary>
        IPagesCacheManager cacheManager;
        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="RadFixedDocument"/> class.
        /// </summary>
        public RadFixedDocument()
        {
            this.acroForm = new AcroForm(this);
            this.pages = new PageCollection(this);
            this.namedDestinations = new NamedDestinationsCollection(this);
            this.embeddedFiles = new EmbeddedFilesCollection(this);
            this.javaScripts = new JavaScriptCollection();
            this.documentInfo = new RadFixedDocumentInfo();
            this.bookmarks = new BookmarksCollection(this);
            // Defaults for a new document: no special page mode, no layers and an empty structure
            // tree. These are also the values a clone starts with, because Clone does not copy
            // them.
            this.PageMode = PageMode.UseNone;
            this.Actions = new DocumentActionCollection();
            this.HasLayers = false;
            this.StructureTree = new StructureTree();
            // The TextDocument getter calls this provider without a null check, so it must stay
            // non-null until the text document has been built.
            this.TextDocumentProvider = DefaultTextDocumentProvider.Instance;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the <see cref="RadFixedDocumentInfo"/> that represents the meta data
        /// information of this document.
        /// </summary>
        public RadFixedDocumentInfo DocumentInfo
        {
            get
            {
                return this.documentInfo;
            }
        }

        /// <summary>
        /// Gets the <see cref="PageCollection" /> that contains all <see cref="RadFixedPage">fixed document pages</see>
        /// in the model.
        /// </summary>
        public PageCollection Pages
        {
            get
            {
                return this.pages;
            }
        }

        /// <summary>
        /// Gets the annotations of all pages in the document.
        /// </summary>
        public IEnumerable<Annotation> Annotations
        {
            get
            {
                // Walks the pages in collection order and yields each page's annotations in turn.
                // The walk is lazy, so it reflects the pages present at the moment of enumeration,
                // not when the property was read.
                foreach (RadFixedPage page in this.Pages)
                {
                    foreach (Annotation annotation in page.Annotations)
                    {
                        yield return annotation;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="NamedDestinationsCollection" /> that contains all named destinations of the document.
        /// </summary>
        public NamedDestinationsCollection NamedDestinations
        {
            get
            {
                return this.namedDestinations;
            }
        }

        /// <summary>
        /// Gets the <see cref="EmbeddedFilesCollection"/> that contains all embedded files in the model.
        /// </summary>
        public EmbeddedFilesCollection EmbeddedFiles
        {
            get
            {
                return this.embeddedFiles;
            }
        }

        /// <summary>
        /// Gets the AcroForm of the PDF document
        /// </summary>
        public AcroForm AcroForm
        {
            get
            {
                return this.acroForm;
            }
        }

        /// <summary>
        /// Gets the bookmarks for the document.
        /// </summary>
        public BookmarksCollection Bookmarks
        {
            get
            {
                return this.bookmarks;
            }
        }

        /// <summary>
        /// Gets or sets the page mode.
        /// </summary>
        public PageMode PageMode { get; set; }

        /// <summary>
        /// Gets the actions of the document.
        /// </summary>
        public DocumentActionCollection Actions { get; }

        /// <summary>
        /// Gets whether the document has layers.
        /// </summary>
        public bool HasLayers { get; internal set; }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Starts empty and is not copied by Clone.
        /// </summary>
        internal StructureTree StructureTree { get; set; }
        internal JavaScriptCollection JavaScripts
        {
            get
            {
                return this.javaScripts;
            }
        }

        /// <summary>
        /// Gets or sets the provider for objects implementing the <see cref="ITextDocument"/> interface.
        /// </summary>
        internal ITextDocumentProvider TextDocumentProvider { get; set; }

        internal Stream SourceStream { get; set; }

        internal string Language { get; set; }

        #endregion

        #region Public methdos/events

        /// <summary>
        /// Merges into this document the contents of a given <see cref="source" /> document.
        /// All the pages from <see cref="source" /> will be appended at the end of the
        /// destination <see cref="Pages">collection of pages</see> in the current document.
        /// </summary>
        /// <param name="source">The source document.</param>
        public void Merge(RadFixedDocument source)
        {
            // A null source throws before either document is touched.
            Guard.ThrowExceptionIfNull(source, "source");

            // Runs before Clone so the cloned signature fields carry no signature either. This
            // also changes the caller's source document: its signature fields lose their values,
            // though the fields themselves stay.
            RemoveSignatures(this, source);
            // The merge steps below move objects out of the clone, not out of the source. As a
            // result the source keeps its pages and collections, and the clone ends up empty.
            RadFixedDocument clonedDocument = source.Clone();

            // Each step drains the matching collection of the clone. Form fields are merged before
            // pages, and pages before bookmarks.
            this.MergeNamedDestinations(clonedDocument);
            this.MergeEmbeddedFiles(clonedDocument);
            this.MergeJavaScripts(clonedDocument);
            this.MergeActions(clonedDocument);
            this.MergeFormFields(clonedDocument);
            this.MergePages(clonedDocument);
            this.MergeBookmarks(clonedDocument);
            this.MergeXfa(clonedDocument);
        }

        /// <summary>
        /// Occurs when a form field from a document being merged is duplicated.
        /// Provides information about both fields and about the current name to help to resolve the conflict.
        /// </summary>
        public event EventHandler<MergedFormFieldNameResolvingEventArgs> MergedFieldNameResolving;

        private void OnMergedFormFieldNameResolving(MergedFormFieldNameResolvingEventArgs args)
        {
            // With no subscriber, the proposed name already in args is used unchanged. Handlers
            // may overwrite NewName.
            var handler = this.MergedFieldNameResolving;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Occurs when an embedded file from a document being merged is duplicated.
        /// Provides information about both embedded files and about the current file name to help to resolve the conflict.
        /// </summary>
        public event EventHandler<DuplicatedEmbeddedFileNameResolvingEventArgs> MergedEmbeddedFileNameResolving;

        private void OnMergedEmbeddedFileNameResolving(DuplicatedEmbeddedFileNameResolvingEventArgs args)
        {
            // The handler can replace args.NewName. Whatever value it holds afterwards becomes the
            // merged file's name.
            var handler = this.MergedEmbeddedFileNameResolving;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Occurs when a JavaScript from a document being merged is duplicated.
        /// Provides information about both JavaScripts and about the current name to help to resolve the conflict.
        /// </summary>
        public event EventHandler<DuplicatedJavaScriptNameResolvingEventArgs> MergedJavaScriptNameResolving;

        private void OnMergedJavaScriptNameResolving(DuplicatedJavaScriptNameResolvingEventArgs args)
        {
            // As with the other merge events, the caller reads args.NewName after this returns, so
            // any handler changes take effect.
            var handler = this.MergedJavaScriptNameResolving;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Clones the current instance.
        /// </summary>
        /// <returns>New instance of <see cref="RadFixedDocument"/>.</returns>
        public RadFixedDocument Clone()
        {
            // The new document starts with constructor defaults, and only the items copied below
            // replace them.
            RadFixedDocument document = new RadFixedDocument();
            RadFixedDocumentCloneContext cloneContext = new RadFixedDocumentCloneContext();

            // Form fields and their widgets are cloned first, through the same context that then
            // clones pages, destinations, files, scripts and bookmarks.
            this.CloneAcroForm(document, cloneContext);

            foreach (RadFixedPage page in this.Pages)
            {
                document.Pages.Add(cloneContext.GetClonedPage(page));
            }

            foreach (NamedDestination namedDestination in this.NamedDestinations)
            {
                document.NamedDestinations.Add(cloneContext.GetClonedNamedDestination(namedDestination));
            }

            foreach (EmbeddedFile embeddedFile in this.EmbeddedFiles)
            {
                document.EmbeddedFiles.Add(cloneContext.GetClonedEmbeddedFile(embeddedFile));
            }

            foreach (var pair in this.JavaScripts)
            {
                // Each script keeps its key, and its action is cloned with the shared context.
                document.JavaScripts.Add(pair.Key, (JavaScriptAction)pair.Value.Clone(cloneContext));
            }

            for (int i = 0; i < this.Bookmarks.Count; i++)
            {
                BookmarkItem item = this.Bookmarks[i];
                document.Bookmarks.Add(cloneContext.GetClonedBookmark(item));
            }

            // Only these three info values are copied. Any other metadata on the new document
            // keeps its default.
            document.DocumentInfo.Author = this.DocumentInfo.Author;
            document.DocumentInfo.Description = this.DocumentInfo.Description;
            document.DocumentInfo.Title = this.DocumentInfo.Title;

            return document;
        }

        /// <summary>
        /// Converts this document to <see cref="ISimpleTextDocument"/>.
        /// </summary>
        public ISimpleTextDocument ToSimpleTextDocument()
        {
            // Exports every page of this document directly, without cloning.
            TextFormatProvider textFormatProvider = new TextFormatProvider();
            string text = textFormatProvider.Export(this);
            return new SimpleTextDocument(text);
        }

        /// <summary>
        /// Converts this document to <see cref="ISimpleTextDocument"/>.
        /// </summary>
        /// <param name="startPage">The start page.</param>
        /// <param name="endPage">The end page.</param>
        public ISimpleTextDocument ToSimpleTextDocument(int startPage, int endPage)
        {
            // Works on a clone so removing pages leaves this document intact.
            RadFixedDocument document = this.Clone();

            // Keeps only the zero-based pages from startPage to endPage, inclusive. It walks
            // backwards so each removal does not shift the indices still to be visited. Example:
            // with 5 pages, startPage 1 and endPage 3, indices 4 and then 0 are removed, leaving
            // the original pages 1, 2 and 3. If startPage is greater than endPage, every page is
            // removed. A negative start combined with a large end keeps all pages.
            for (int i = document.Pages.Count - 1; i >= 0; i--)
            {
                if (i < startPage || i > endPage)
                {
                    document.Pages.RemoveAt(i);
                }
            }

            TextFormatProvider textFormatProvider = new TextFormatProvider();
            string text = textFormatProvider.Export(document);
            return new SimpleTextDocument(text);
        }

        #region Text

        /// <summary>
        /// Reading this builds the text document through the provider if it does not exist yet.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TextSelection Selection
        {
            get
            {
                return this.TextDocument.TextSelection;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public TextPosition CaretPosition
        {
            get
            {
                return this.TextDocument.CaretPosition;
            }
        }

        /// <summary>
        /// The getter builds the instance on first use and caches it. The setter rejects null and
        /// replaces any cached instance, so later Selection, CaretPosition and TextSearch reads use
        /// the new one.
        /// </summary>
        internal TextDocument TextDocument
        {
            get
            {
                if (this.textDocument == null)
                {
                    this.textDocument = this.TextDocumentProvider.GetTextDocument(this);
                }

                return this.textDocument;
            }
            set
            {
                Guard.ThrowExceptionIfNull(value, "value");
                this.textDocument = value;
            }
        }

        /// <summary>
        /// Like Selection, this forces the text document to be created.
        /// </summary>
        internal TextSearch TextSearch
        {
            get
            {
                return this.TextDocument.TextSearch;
            }
        }

        #endregion


        internal DocumentChangesManager ChangesManager
        {
            get
            {
                if (this.changesManager == null)
                {
                    this.changesManager = new DocumentChangesManager();
                }
                return this.changesManager;
            }
        }

        /// <summary>
        /// The setter rejects null. Assigning before the first read prevents the default manager
        /// from ever being created.
        /// </summary>
        internal IPagesCacheManager CacheManager
        {
            get
            {
                if (this.cacheManager == null)
                {
                    this.cacheManager = new AllAtOncePagesCacheManager();
                }
                return this.cacheManager;
            }
            set
            {
                Guard.ThrowExceptionIfNull(value, "value");
                this.cacheManager = value;
            }
        }

        internal event EventHandler<AnnotationEventArgs> AnnotationClicked;

        /// <summary>
        /// The original sender is forwarded, not this document.
        /// </summary>
        internal void OnAnnotationClicked(object sender, AnnotationEventArgs e)
        {
            var handler = this.AnnotationClicked;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        #endregion

        #region Overrides

        internal override FixedDocumentElementType ElementType
        {
            get { return FixedDocumentElementType.RadFixedDocument; }
        }

        #endregion

        bool IOnExceptionEventRaiser.CanRaiseEvent()
        {
            // The document always accepts exception events, even when nothing is subscribed.
            return true;
        }

        void IOnExceptionEventRaiser.RaiseEvent(DocumentUnhandledExceptionEventArgs args)
        {
            // With no subscriber, the args are dropped and nothing else happens.
            if (this.DocumentUnhandledException != null)
            {
                this.DocumentUnhandledException(this, args);
            }
        }

        public event EventHandler<DocumentUnhandledExceptionEventArgs> DocumentUnhandledException;

        /// <summary>
        /// Only builds the args; it does not raise the event. The args hold the old name, a
        /// candidate from GenerateNewName and the names currently in this document. The candidate
        /// comes from the target collection, so it is checked against this document's names.
        /// </summary>
        internal DuplicatedEmbeddedFileNameResolvingEventArgs HandleDuplicatedEmbeddedFileName(EmbeddedFile embeddedFile)
        {
            string newName = this.EmbeddedFiles.GenerateNewName(embeddedFile.Name);
            DuplicatedEmbeddedFileNameResolvingEventArgs args = new DuplicatedEmbeddedFileNameResolvingEventArgs(embeddedFile.Name, newName,
                this.EmbeddedFiles.Select(f => f.Name));
            return args;
        }

        /// <summary>
        /// Mirrors the embedded-file version for scripts. The candidate comes from this document's
        /// script keys, and every existing key is passed so a handler can pick another free name.
        /// </summary>
        internal DuplicatedJavaScriptNameResolvingEventArgs HandleDuplicatedJavaScriptName(string name, JavaScriptAction javaScript)
        {
            string newName = this.JavaScripts.GenerateNewName(name);
            DuplicatedJavaScriptNameResolvingEventArgs args = new DuplicatedJavaScriptNameResolvingEventArgs(name, newName,
                this.JavaScripts.Select(f => f.Key));
            return args;
        }

        /// <summary>
        /// Copies the recalculation flag, then clones each field and re-attaches clones of its
        /// widgets. The widget clones come from the shared context, so the pages cloned later can
        /// contain the same widget objects.
        /// </summary>
        private void CloneAcroForm(RadFixedDocument clonedDocument, RadFixedDocumentCloneContext cloneContext)
        {
            clonedDocument.AcroForm.ViewersShouldRecalculateWidgetAppearances = this.AcroForm.ViewersShouldRecalculateWidgetAppearances;
            foreach (FormField formField in this.AcroForm.FormFields)
            {
                FormField clonedField = cloneContext.GetClonedField(formField);
                clonedDocument.AcroForm.FormFields.Add(clonedField);

                foreach (Widget widget in formField.Widgets)
                {
                    Widget clonedWidget = (Widget)cloneContext.GetClonedAnnotation(widget);
                    clonedField.AddClonedWidget(clonedWidget);
                }
            }
        }

        private static void RemoveSignatures(RadFixedDocument target, RadFixedDocument source)
        {
            // The cast assumes that every field reporting the Signature type is a SignatureField.
            IEnumerable<SignatureField> targetSignatures = target.AcroForm.FormFields.Where(ff => ff.FieldType == FormFieldType.Signature).Cast<SignatureField>();
            foreach (SignatureField field in targetSignatures)
            {
                field.Signature = null;
            }

            IEnumerable<SignatureField> sourceSignatures = source.AcroForm.FormFields.Where(ff => ff.FieldType == FormFieldType.Signature).Cast<SignatureField>();
            foreach (SignatureField field in sourceSignatures)
            {
                field.Signature = null;
            }
        }

        private void MergeNamedDestinations(RadFixedDocument clonedDocument)
        {
            // Each destination is removed from the clone before being added here, so it belongs to
            // one collection at a time. Unlike files, scripts and fields, names are not checked
            // for duplicates here.
            while (clonedDocument.NamedDestinations.Count > 0)
            {
                NamedDestination namedDestination = clonedDocument.NamedDestinations.First();
                clonedDocument.NamedDestinations.Remove(namedDestination.Name);
                this.NamedDestinations.Add(namedDestination);
            }
        }

        private void MergeEmbeddedFiles(RadFixedDocument clonedDocument)
        {
            while (clonedDocument.EmbeddedFiles.Count > 0)
            {
                // Removing the first item each pass drains the clone until Count reaches zero.
                EmbeddedFile embeddedFile = clonedDocument.EmbeddedFiles.First();
                clonedDocument.EmbeddedFiles.Remove(embeddedFile.Name);
                // On a name clash, the event handler sees the candidate name. Whatever NewName
                // holds afterwards is set on the file before it is added.
                if (this.EmbeddedFiles.Names.Contains(embeddedFile.Name))
                {
                    DuplicatedEmbeddedFileNameResolvingEventArgs args = this.HandleDuplicatedEmbeddedFileName(embeddedFile);
                    this.OnMergedEmbeddedFileNameResolving(args);
                    embeddedFile.Name = args.NewName;
                }
                this.EmbeddedFiles.Add(embeddedFile);
            }
        }

        private void MergeJavaScripts(RadFixedDocument clonedDocument)
        {
            // Scripts are keyed by name. On a clash, only the key used here changes, and the
            // action object itself is added as it is.
            while (clonedDocument.JavaScripts.Count > 0)
            {
                var pair = clonedDocument.JavaScripts.First();
                string name = pair.Key;
                JavaScriptAction javaScript = pair.Value;
                clonedDocument.JavaScripts.Remove(name);

                if (this.JavaScripts.ContainsKey(name))
                {
                    DuplicatedJavaScriptNameResolvingEventArgs args = this.HandleDuplicatedJavaScriptName(name, javaScript);
                    this.OnMergedJavaScriptNameResolving(args);
                    name = args.NewName;
                }
                this.JavaScripts.Add(name, javaScript);
            }
        }

        private void MergeActions(RadFixedDocument clonedDocument)
        {
            // Each document-level action present in the clone replaces the corresponding action
            // here, as a context-free copy. When the clone's action is null, this document's
            // action is kept.
            if (clonedDocument.Actions.DocumentWillClose != null)
            {
                this.Actions.DocumentWillClose = (JavaScriptAction)clonedDocument.Actions.DocumentWillClose.Clone(null);
            }

            if (clonedDocument.Actions.DocumentWillSave != null)
            {
                this.Actions.DocumentWillSave = (JavaScriptAction)clonedDocument.Actions.DocumentWillSave.Clone(null);
            }

            if (clonedDocument.Actions.DocumentDidSave != null)
            {
                this.Actions.DocumentDidSave = (JavaScriptAction)clonedDocument.Actions.DocumentDidSave.Clone(null);
            }

            if (clonedDocument.Actions.DocumentWillPrint != null)
            {
                this.Actions.DocumentWillPrint = (JavaScriptAction)clonedDocument.Actions.DocumentWillPrint.Clone(null);
            }

            if (clonedDocument.Actions.DocumentDidPrint != null)
            {
                this.Actions.DocumentDidPrint = (JavaScriptAction)clonedDocument.Actions.DocumentDidPrint.Clone(null);
            }
        }

        private void MergePages(RadFixedDocument clonedDocument)
        {
            // Pages move in their original order and are appended after this document's existing
            // pages, each removed from the clone before being added.
            while (clonedDocument.Pages.Count > 0)
            {
                RadFixedPage page = clonedDocument.Pages.First();
                clonedDocument.Pages.Remove(page);
                this.Pages.Add(page);
            }
        }

        private void MergeBookmarks(RadFixedDocument clonedDocument)
        {
            // Bookmarks are appended after the existing ones, in the clone's order.
            while (clonedDocument.Bookmarks.Count > 0)
            {
                BookmarkItem bookmarkItem = clonedDocument.Bookmarks.First();
                clonedDocument.Bookmarks.Remove(bookmarkItem);
                this.Bookmarks.Add(bookmarkItem);
            }
        }

        private void MergeFormFields(RadFixedDocument clonedDocument)
        {
            while (clonedDocument.AcroForm.FormFields.Count > 0)
            {
                FormField formField = clonedDocument.AcroForm.FormFields.First();
                clonedDocument.AcroForm.FormFields.Remove(formField);
                // A clashing name is first proposed as the old name followed by a GUID in "N"
                // form, which is 32 hex digits with no hyphens. For example, "Total" becomes
                // "Total" plus 32 hex characters, unless a handler sets another NewName.
                if (this.AcroForm.FormFields.Contains(formField.Name))
                {
                    string newName = formField.Name + Guid.NewGuid().ToString("N");
                    var args = new MergedFormFieldNameResolvingEventArgs(formField.Name, newName, this.AcroForm.FormFields.Select(f => f.Name));
                    this.OnMergedFormFieldNameResolving(args);
                    formField.Name = args.NewName;
                }

                this.AcroForm.FormFields.Add(formField);
            }
        }

        private void MergeXfa(RadFixedDocument clonedDocument)
        {
            // If either document has any XFA form, both lists are cleared, so the merged document
            // carries no XFA forms at all.
            if (this.AcroForm.XfaForms.Count > 0 || clonedDocument.AcroForm.XfaForms.Count > 0)
            {
                this.AcroForm.XfaForms.Clear();
                clonedDocument.AcroForm.XfaForms.Clear();
            }
        }
    }
}
