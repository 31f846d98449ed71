/*
 * Wraps the /EF dictionary, whose single /F key points at the EmbeddedFileObject stream that holds
 * the file bytes. AssociatedFileObject reads Data through this object on import and builds it on
 * export.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles
{
    internal class EmbeddedFileCollectionObject : PdfObject
    {
        private const string FileName = "F";

        private readonly ReferenceLoadOnDemandProperty<EmbeddedFileObject> file;

        public EmbeddedFileCollectionObject()
        {
            this.file = this.RegisterReferenceProperty<EmbeddedFileObject>(new PdfPropertyDescriptor(EmbeddedFileCollectionObject.FileName));
        }
        
        public EmbeddedFileObject File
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

        internal void CopyPropertiesFrom(Fixed.Model.EmbeddedFile embeddedFile)
        {
            // Each call replaces any existing stream with a new one before the model's data is
            // copied into it, so earlier stream settings are not kept.
            this.File = new EmbeddedFileObject();
            this.File.CopyPropertiesFrom(embeddedFile);
        }
    }
}
