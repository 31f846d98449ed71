/*
 * Represents the stream that carries an attached file's bytes, together with its /Type, /Subtype,
 * /Length, /DL and /Params entries. Data is the only source of content: InterpretData fills it on
 * import, GetData returns it for writing on export, and CopyPropertiesFrom sets it from the model
 * file. When the base class reports a length, UpdateLengthProperties writes that same number into
 * both /Length and /DL.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles
{
    internal class EmbeddedFileObject : PdfStreamObjectBase
    {
        private const string EmbeddedFileDefaultValue = "EmbeddedFile";
        private const string MIMEDefaultValue = "application/octet-stream";

        /// <summary>
        /// The C# property Size maps to the /DL key, while Parameters has a separate Size key
        /// inside /Params.
        /// </summary>
        private const string SizeName = "DL";
        private const string ParamsName = "Params";
        private const string SubtypeName = "Subtype";
        private const string LengthName = "Length";

        private readonly ReferenceLoadOnDemandProperty<PdfName> embeddedFileType;
        private readonly ReferenceLoadOnDemandProperty<PdfInt> size;
        private readonly ReferenceLoadOnDemandProperty<EmbeddedFileParameterDictionaryObject> parameters;
        private readonly ReferenceLoadOnDemandProperty<PdfName> subtype;
        private readonly ReferenceLoadOnDemandProperty<PdfInt> length;

        public EmbeddedFileObject()
        {
            // Type is given an EmbeddedFile name as its supplied value, the same name that
            // CopyPropertiesFrom also writes explicitly.
            this.embeddedFileType = this.RegisterReferenceProperty<PdfName>(new PdfPropertyDescriptor("Type", true), new PdfName(EmbeddedFileDefaultValue));
            this.size = this.RegisterReferenceProperty<PdfInt>(new PdfPropertyDescriptor(SizeName));
            this.parameters = this.RegisterReferenceProperty<EmbeddedFileParameterDictionaryObject>(new PdfPropertyDescriptor(ParamsName));
            this.subtype = this.RegisterReferenceProperty<PdfName>(new PdfPropertyDescriptor(SubtypeName));
            this.length = this.RegisterReferenceProperty<PdfInt>(new PdfPropertyDescriptor(LengthName));
        }

        public PdfName EmbeddedFileType
        {
            get
            {
                return this.embeddedFileType.GetValue();
            }

            set
            {
                this.embeddedFileType.SetValue(value);
            }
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

        public EmbeddedFileParameterDictionaryObject Parameters
        {
            get
            {
                return this.parameters.GetValue();
            }

            set
            {
                this.parameters.SetValue(value);
            }
        }

        public PdfName Subtype
        {
            get
            {
                return this.subtype.GetValue();
            }

            set
            {
                this.subtype.SetValue(value);
            }
        }

        public PdfInt EmbeddedFileLength
        {
            get
            {
                return this.length.GetValue();
            }

            set
            {
                this.length.SetValue(value);
            }
        }

        /// <summary>
        /// Only CopyPropertiesFrom and InterpretData assign Data, so it stays null until one of
        /// them runs.
        /// </summary>
        public byte[] Data { get; private set; }

        internal void CopyPropertiesFrom(Fixed.Model.EmbeddedFile embeddedFile)
        {
            this.Data = embeddedFile.Data;
            // Type and Subtype get fixed values here. The subtype is always
            // application/octet-stream whatever the file content is, and /Params is not filled in.
            this.EmbeddedFileType = new PdfName(EmbeddedFileDefaultValue);
            this.Subtype = new PdfName(MIMEDefaultValue);
        }

        protected override void InterpretData(PostScriptReader reader, IPdfImportContext context, PdfStreamBase stream)
        {
            // A null stream throws instead of leaving Data unchanged.
            Guard.ThrowExceptionIfNull(stream, "stream");

            // Data receives whatever ReadDecodedPdfData returns and replaces any earlier bytes.
            this.Data = stream.ReadDecodedPdfData();
        }

        protected override byte[] GetData(IPdfExportContext context)
        {
            return this.Data;
        }

        protected override void UpdateLengthProperties(int length)
        {
            // Both keys receive the same value. For example, a length of 1024 writes /Length 1024
            // and /DL 1024.
            this.EmbeddedFileLength = new PdfInt(length);
            this.Size = new PdfInt(length);
        }
    }
}
