/*
 * Wraps an existing import context together with a resource holder, so code that needs both the
 * resources and the normal import services can take one object. Nearly every IPdfImportContext
 * member simply forwards to the wrapped context, setters included. State written through the
 * wrapper therefore lands in the shared inner context. Only ShouldDecryptPropertyValue and the
 * signature-dictionary flag are kept on the wrapper itself, and both start out false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;
using Telerik.Windows.Documents.Fixed.Model.Metadata;
using Telerik.Windows.Documents.Fixed.Model.Destinations;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.Model;
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal partial class ResourcePdfImportContext : IResourceContext, IPdfImportContext
    {
        /// <summary>
        /// The inner context that receives all forwarded calls; it is not checked for null here, so
        /// a null value only surfaces when a forwarded member is used.
        /// </summary>
        private readonly IPdfImportContext context;
        /// <summary>
        /// Resource holder exposed through ResourceHolder; it is the only data this wrapper adds
        /// beyond its two local flags.
        /// </summary>
        private readonly IResourceHolder resourceHolder;
        public ResourcePdfImportContext(IResourceHolder resourceHolder, IPdfImportContext context)
        {
            this.context = context;
            this.resourceHolder = resourceHolder;
        }
        public IResourceHolder ResourceHolder
        {
            get
            {
                return this.resourceHolder;
            }
        }
        public PdfImportSettings ImportSettings
        {
            get
            {
                return this.context.ImportSettings;
            }
        }
        public CrossReferenceCollection CrossReferences
        {
            get
            {
                return this.context.CrossReferences;
            }
        }
        /// <summary>
        /// The setter writes to the inner context, so a root assigned here is seen by every other
        /// user of that context.
        /// </summary>
        public ReferenceLoadOnDemandProperty<DocumentCatalog> Root
        {
            get
            {
                return this.context.Root;
            }
            set
            {
                this.context.Root = value;
            }
        }
        public PostScriptReader Reader
        {
            get
            {
                return this.context.Reader;
            }
        }
        public List<PageObject> Pages
        {
            get
            {
                return this.context.Pages;
            }
        }
        /// <summary>
        /// Like Root and Encryption, both get and set go through to the inner context; the wrapper
        /// keeps no copy of its own.
        /// </summary>
        public byte[] DocumentId
        {
            get
            {
                return this.context.DocumentId;
            }
            set
            {
                this.context.DocumentId = value;
            }
        }
        public EncryptBase Encryption
        {
            get
            {
                return this.context.Encryption;
            }
            set
            {
                this.context.Encryption = value;
            }
        }
        public IndirectReference CurrentIndirectReference
        {
            get
            {
                return this.context.CurrentIndirectReference;
            }
        }
        public IExecutionHandler ExecutionHandler
        {
            get
            {
                return this.context.ExecutionHandler;
            }
        }
        /// <summary>
        /// Read-only pass-through; unlike ShouldDecryptPropertyValue below, it reflects the inner
        /// context's value at each read.
        /// </summary>
        public bool ShouldDecryptString
        {
            get
            {
                return this.context.ShouldDecryptString;
            }
        }

        /// <summary>
        /// Stored on this wrapper only: it starts false for every new wrapper, and setting it does
        /// not change the inner context's value.
        /// </summary>
        public bool ShouldDecryptPropertyValue { get; set; }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IPdfImportContext
        /// reference. Like ShouldDecryptPropertyValue, it is local to the wrapper and neither reads
        /// nor writes the inner context's flag.
        /// </summary>
        bool IPdfImportContext.IsReadingSignatureDictionaryContent { get; set; }

        public void AddWidgetParent(WidgetObject widgetObject, FormFieldNode parent)
        {
            this.context.AddWidgetParent(widgetObject, parent);
        }
        public void BeginImport(Stream pdfFileStream)
        {
            this.context.BeginImport(pdfFileStream);
        }
        /// <summary>
        /// Returns the inner context's disposable unchanged; the caller owns disposing it, and the
        /// wrapper keeps no reference to it.
        /// </summary>
        public IDisposable BeginImportOfStreamInnerContent()
        {
            return this.context.BeginImportOfStreamInnerContent();
        }
        /// <summary>
        /// Both decryption paths, for streams and for strings, are carried out by the inner
        /// context; the wrapper adds no processing of its own.
        /// </summary>
        public byte[] DecryptStream(IndirectReference reference, byte[] data)
        {
            return this.context.DecryptStream(reference, data);
        }
        public byte[] DecryptString(byte[] data)
        {
            return this.context.DecryptString(data);
        }
        public byte[] DecryptString(IndirectReference reference, byte[] data)
        {
            return this.context.DecryptString(reference, data);
        }
        public IEnumerable<WidgetObject> GetChildWidgets(FormFieldNode parent)
        {
            return this.context.GetChildWidgets(parent);
        }
        /// <summary>
        /// Map and TryGet calls share the inner context's tables. A field, widget, named
        /// destination or embedded file registered through this wrapper is therefore found by
        /// lookups through either object.
        /// </summary>
        public void MapFields(FormFieldNode node, FormField field)
        {
            this.context.MapFields(node, field);
        }
        public void MapNameToNamedDestination(string name, NamedDestinationObject destination)
        {
            this.context.MapNameToNamedDestination(name, destination);
        }
        public void MapNameToEmbeddedFile(string name, AssociatedFileObject embeddedFileStream)
        {
            this.context.MapNameToEmbeddedFile(name, embeddedFileStream);
        }
        public void MapWidgets(WidgetObject widgetObject, Widget widget)
        {
            this.context.MapWidgets(widgetObject, widget);
        }
        /// <summary>
        /// Indirect objects are likewise read from and registered in the inner context, so objects
        /// resolved while importing resources are shared with the rest of the import.
        /// </summary>
        public IndirectObject ReadIndirectObject(IndirectReference reference)
        {
            return this.context.ReadIndirectObject(reference);
        }
        public void RegisterIndirectObject(IndirectReference reference, IPdfPrimitive primitive)
        {
            this.context.RegisterIndirectObject(reference, primitive);
        }
        public bool TryGetField(FormFieldNode node, out FormField field)
        {
            return this.context.TryGetField(node, out field);
        }
        public bool TryGetIndirectObject(IndirectReference reference, out IPdfPrimitive primitive)
        {
            return this.context.TryGetIndirectObject(reference, out primitive);
        }
        public bool TryGetNamedDestination(string name, out NamedDestinationObject destination)
        {
            return this.context.TryGetNamedDestination(name, out destination);
        }
        public bool TryGetEmbeddedFile(string name, out AssociatedFileObject embeddedFileStream)
        {
            return this.context.TryGetEmbeddedFile(name, out embeddedFileStream);
        }
        public bool TryGetWidget(WidgetObject widgetObject, out Widget widget)
        {
            return this.context.TryGetWidget(widgetObject, out widget);
        }
    }
}
