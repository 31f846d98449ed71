/*
 * Holds the /Params dictionary of an embedded file stream, with Size, CreationDate, ModDate and
 * CheckSum entries. Each entry is read on demand as a reference property and exposed through a
 * matching get/set pair. EmbeddedFileObject.CopyPropertiesFrom does not create this dictionary, so
 * its entries exist only when they are read from an imported PDF or set by callers.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles
{
    internal class EmbeddedFileParameterDictionaryObject : PdfObject
    {
        private readonly ReferenceLoadOnDemandProperty<PdfInt> size;
        private readonly ReferenceLoadOnDemandProperty<PdfName> creationDate;
        private readonly ReferenceLoadOnDemandProperty<PdfName> modifiedDate;
        private readonly ReferenceLoadOnDemandProperty<PdfName> checkSum;

        public EmbeddedFileParameterDictionaryObject()
        {
            // This Size is a separate entry from the /DL value that EmbeddedFileObject keeps in
            // its own Size property.
            this.size = this.RegisterReferenceProperty<PdfInt>(new PdfPropertyDescriptor("Size"));
            this.creationDate = this.RegisterReferenceProperty<PdfName>(new PdfPropertyDescriptor("CreationDate"));
            // ModifiedDate is stored under the ModDate key, so the PDF key and the property name
            // differ.
            this.modifiedDate = this.RegisterReferenceProperty<PdfName>(new PdfPropertyDescriptor("ModDate"));
            this.checkSum = this.RegisterReferenceProperty<PdfName>(new PdfPropertyDescriptor("CheckSum"));
        }

        public PdfInt Size
        {
            get
            {
                return this.size.GetValue();
            }

            set
            {
                this.size.SetValue(value);
            }
        }

        public PdfName CreationDate
        {
            get
            {
                return this.creationDate.GetValue();
            }

            set
            {
                this.creationDate.SetValue(value);
            }
        }

        public PdfName ModifiedDate
        {
            get
            {
                return this.modifiedDate.GetValue();
            }

            set
            {
                this.modifiedDate.SetValue(value);
            }
        }

        public PdfName CheckSum
        {
            get
            {
                return this.checkSum.GetValue();
            }

            set
            {
                this.checkSum.SetValue(value);
            }
        }
    }
}
