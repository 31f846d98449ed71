/*
 * Carries a JavaScript payload as a PDF stream object. Data comes either from the constructor or,
 * on import, from the decoded stream contents in InterpretData. On export, WriteOverride pulls the
 * bytes back through GetData, applies any filters and then encryption, and writes the dictionary
 * followed by the resulting bytes.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    class JavaScriptStream : PdfStreamObjectBase
    {
        public byte[] Data { get; private set; }

        public JavaScriptStream()
        {
        }

        public JavaScriptStream(byte[] value)
        {
            this.Data = value;
        }

        protected override void InterpretData(PostScriptReader reader, IPdfImportContext context, PdfStreamBase stream)
        {
            this.Data = stream.ReadDecodedPdfData();
        }

        protected override void WriteOverride(PdfWriter writer, IPdfExportContext context)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            // When the object is not exported as a stream object, only the properties dictionary
            // is written and Data is not read.
            if (this.ExportAs == PdfElementType.PdfStreamObject)
            {
                byte[] data = this.GetData(context);

                if (this.Filters != null)
                {
                    // Filters are applied before encryption, so the written bytes are the
                    // encrypted form of the encoded data.
                    data = this.EncodeDecodeData(context, data);
                }

                if (this.ShouldEncryptData)
                {
                    data = context.EncryptStream(data);
                }

                // Length must be set after both transformations and before the dictionary is
                // written, because it is part of that dictionary; for example, 100 bytes of script
                // that encode to 60 bytes give a Length of 60, not 100.
                Length = new PdfInt(data.Length);

                PdfObject.WritePdfPropertiesDictionary(this, writer, context, true);

                writer.WriteLine();
                writer.WriteLine("stream");
                writer.Write(data);
                writer.WriteLine();
                writer.Write("endstream");
            }
            else
            {
                PdfObject.WritePdfPropertiesDictionary(this, writer, context, true);
            }
        }

        protected override byte[] GetData(IPdfExportContext context)
        {
            return this.Data;
        }

        byte[] EncodeDecodeData(Export.IPdfExportContext context, byte[] data)
        {
            Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Filters.PdfObject encodeObject = this.CreateEncodeObject(context);
            data = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Filters.FiltersManager.Encode(encodeObject, data, this.Filters);
            return data;
        }
    }
}
