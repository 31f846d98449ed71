/*
 * Describes one attached file as a PDF dictionary with /Type, /F, /UF, /Desc, /AFRelationship and
 * an /EF dictionary that leads to the stream holding the file's bytes. On export,
 * CopyPropertiesFrom builds that whole chain from a model EmbeddedFile. On import,
 * SetEmbeddedFileStreamPrimitive keeps the raw primitive, and CopyPropertiesTo later resolves it
 * through LoadFromStore before it reads the name and data. The store must therefore be set first,
 * or nothing is loaded. Equality and hashing look only at the two file-name strings.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Afrelationship")]
    internal class AssociatedFileObject : PdfObject
    {
        private const string EmbeddedFileName = "EF";
        private const string DescName = "Desc";
        private const string FileName = "F";
        private const string UnicodeFileName = "UF";
        private const string AFRelationshipName = "AFRelationship";
        private const string DefaultTypeValue = "Filespec";
        private const string SupplementTypeValue = "Supplement";
        private const string AlternativeTypeValue = "Alternative";

        private readonly DirectLoadOnDemandProperty<PdfName> type;
        private readonly ReferenceLoadOnDemandProperty<EmbeddedFileCollectionObject> embeddedFile;
        private readonly ReferenceLoadOnDemandProperty<PdfString> desc;
        private readonly ReferenceLoadOnDemandProperty<PdfString> file;
        private readonly ReferenceLoadOnDemandProperty<PdfString> unicodeFile;
        private readonly ReferenceLoadOnDemandProperty<PdfName> afRelationship;

        /// <summary>
        /// Raw primitive given to SetEmbeddedFileStreamPrimitive. A non-null value means this
        /// object has not been loaded yet, and LoadFromStore sets it back to null once Load
        /// returns.
        /// </summary>
        private IPdfPrimitive store;

        public AssociatedFileObject()
        {
            // Type is the only property registered as direct, and it is given a Filespec name as
            // its supplied value. Every other key below is a reference property with no value
            // supplied.
            this.type = this.RegisterDirectProperty<PdfName>(new PdfPropertyDescriptor("Type", true), new PdfName(AssociatedFileObject.DefaultTypeValue));
            this.embeddedFile = this.RegisterReferenceProperty<EmbeddedFileCollectionObject>(new PdfPropertyDescriptor(EmbeddedFileName));
            this.desc = this.RegisterReferenceProperty<PdfString>(new PdfPropertyDescriptor(DescName));
            this.file = this.RegisterReferenceProperty<PdfString>(new PdfPropertyDescriptor(FileName));
            this.unicodeFile = this.RegisterReferenceProperty<PdfString>(new PdfPropertyDescriptor(UnicodeFileName));
            this.afRelationship = this.RegisterReferenceProperty<PdfName>(new PdfPropertyDescriptor(AFRelationshipName));
        }

        /// <summary>
        /// Name is set by SetEmbeddedFileStreamPrimitive and CopyPropertiesFrom but is not
        /// registered as a PDF property. CopyPropertiesTo takes the model's name from /F instead.
        /// </summary>
        public string Name { get; internal set; }

        public EmbeddedFileCollectionObject EmbeddedFile
        {
            get
            {
                return this.embeddedFile.GetValue();
            }

            set
            {
                this.embeddedFile.SetValue(value);
            }
        }

        public PdfName ObjectType
        {
            get
            {
                return this.type.GetValue();
            }

            set
            {
                this.type.SetValue(value);
            }
        }

        public PdfString Desc
        {
            get
            {
                return this.desc.GetValue();
            }

            set
            {
                this.desc.SetValue(value);
            }
        }

        public PdfString File
        {
            get
            {
                return this.file.GetValue();
            }

            set
            {
                this.file.SetValue(value);
            }
        }

        public PdfString UnicodeFile
        {
            get
            {
                return this.unicodeFile.GetValue();
            }

            set
            {
                this.unicodeFile.SetValue(value);
            }
        }

        public PdfName AFRelationship
        {
            get
            {
                return this.afRelationship.GetValue();
            }

            set
            {
                this.afRelationship.SetValue(value);
            }
        }
        
        internal void CopyPropertiesTo(PostScriptReader reader, IRadFixedDocumentImportContext context, Fixed.Model.EmbeddedFile embeddedFile)
        {
            // Must run first, because loading the stored primitive is what fills File and
            // EmbeddedFile, which the next lines read.
            this.LoadFromStore(reader, context);
            
            // The model name comes from the /F string through ToString, not from /UF or from the
            // Name property.
            embeddedFile.Name = this.File.ToString();
            // Without an /EF dictionary, the target's Data is left as it was and only the name is
            // copied.
            if (this.EmbeddedFile != null)
            {
                embeddedFile.Data = this.EmbeddedFile.File.Data;
            }
        }

        internal void SetEmbeddedFileStreamPrimitive(string name, IPdfPrimitive primitive)
        {
            // A null primitive is rejected here, because a null store would make LoadFromStore
            // skip loading without any error.
            Guard.ThrowExceptionIfNull(primitive, "primitive");

            this.Name = name;
            this.store = primitive;
        }

        /// <summary>
        /// Writes /F as an ASCII literal and /UF as a UTF-encoded literal of the same name. It then
        /// creates a new /EF collection whose /F stream receives the file data, replacing any
        /// earlier values.
        /// </summary>
        internal void CopyPropertiesFrom(Fixed.Model.EmbeddedFile embeddedFile, bool containsZugferdInvoice)
        {
            this.Name = embeddedFile.Name;
            this.File = new PdfLiteralString(embeddedFile.Name, StringType.ASCII);
            this.UnicodeFile = new PdfLiteralString(embeddedFile.Name, StringType.UTFEncodedTextString);
            
            this.EmbeddedFile = new EmbeddedFileCollectionObject();
            this.EmbeddedFile.CopyPropertiesFrom(embeddedFile);

            // With the flag set, the relationship is written as Alternative, and otherwise as
            // Supplement. No other value is produced here.
            if (containsZugferdInvoice)
            {
                this.AFRelationship = new PdfName(AlternativeTypeValue);
            }
            else
            {
                this.AFRelationship = new PdfName(SupplementTypeValue);
            }
        }

        /// <summary>
        /// Sets only /F. UnicodeFile stays null, which Equals and GetHashCode accept on this
        /// object.
        /// </summary>
        internal void CopyPropertiesFrom(string file)
        {
            this.File = new PdfLiteralString(file, StringType.ASCII);
        }

        /// <summary>
        /// Resolves the stored primitive only once, because store is cleared afterwards. If the
        /// target cannot be read, it is registered as PdfNull so later lookups of the same
        /// reference reuse it. A stored primitive that is not an IndirectReference is loaded
        /// directly.
        /// </summary>
        internal void LoadFromStore(PostScriptReader reader, IRadFixedDocumentImportContext context)
        {
            if (this.store != null)
            {
                IPdfPrimitive primitive = this.store;

                IndirectReference indirectReference = primitive as IndirectReference;
                if (indirectReference != null)
                {
                    // The context is checked first, so a reference that was already read elsewhere
                    // during the import is not parsed again.
                    if (!context.TryGetIndirectObject(indirectReference, out primitive))
                    {
                        IndirectObject indirectObject = context.ReadIndirectObject(indirectReference);
                        // A missing object and an object with null Content both become PdfNull.
                        if (indirectObject == null || indirectObject.Content == null)
                        {
                            primitive = new PdfNull();
                        }
                        else
                        {
                            primitive = indirectObject.Content;
                        }

                        context.RegisterIndirectObject(indirectReference, primitive);
                    }
                }

                this.Load(reader, context, primitive);
                // Cleared only after Load returns. If Load throws, store is kept and the next call
                // tries again.
                this.store = null;
            }
        }

        public override bool Equals(object obj)
        {
            AssociatedFileObject otherObject = obj as AssociatedFileObject;

            if (otherObject == null)
            {
                return false;
            }

            // Identity is taken from File and UnicodeFile only. The description, relationship and
            // data do not count. File must be non-null on this instance.
            bool areFilesEqual = this.File.Equals(otherObject.File) && object.Equals(this.UnicodeFile, otherObject.UnicodeFile);
            return areFilesEqual;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Computes ((17 * 23) + F) * 23 + UF, which equals 8993 + 23*F + UF, with UF taken
                // as 0 when UnicodeFile is null. The unchecked block lets the arithmetic wrap
                // instead of throwing. Example: an F hash of 1 with no UF gives 8993 + 23 = 9016.
                int hashCode = 17;
                hashCode = hashCode * 23 + this.File.GetHashCode();
                hashCode = hashCode * 23 + (this.UnicodeFile == null ? 0 : this.UnicodeFile.GetHashCode());
                return hashCode;
            }
        }
    }
}
