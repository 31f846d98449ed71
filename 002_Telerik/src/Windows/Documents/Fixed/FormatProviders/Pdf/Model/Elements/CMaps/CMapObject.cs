/*
 * Wraps a CMap table as a PDF stream object and moves its contents in both directions. On export,
 * GetData has CMapWriter write the table into an in-memory stream and returns the bytes. On
 * import, the override takes the stream's decoded data and passes it to the static InterpretData.
 * InterpretData then runs a CMapEncodingInterpreter that fills the table. The table is held by
 * reference from the constructor on, so import adds to that same instance rather than replacing
 * it.
 */
using System.IO;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using static Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.Writers.PdfElementWriters;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.CMaps
{
    internal class CMapObject : PdfStreamObjectBase, IEmbeddedEncoding
    {
        /// <summary>
        /// Shared with whoever supplied it; the interpreter mutates its contents, and the field
        /// itself is never reassigned.
        /// </summary>
        private readonly ICMapTable cMapTable;

        public CMapObject(ICMapTable cMapTable)
        {
            this.cMapTable = cMapTable;
        }

        public ICMapTable CMapTable
        {
            get
            {
                return this.cMapTable;
            }
        }

        /// <summary>
        /// Static so a caller holding only a raw stream and a table can fill it without a
        /// CMapObject; the table is passed through unchecked.
        /// </summary>
        internal static void InterpretData(Stream stream, IPdfImportContext context, ICMapTable cMapTable)
        {
            Guard.ThrowExceptionIfNull(stream, "stream");
            Guard.ThrowExceptionIfNull(context, "context");

            CMapEncodingInterpreter interpreter = new CMapEncodingInterpreter(stream, context, cMapTable);
            interpreter.Execute();
        }

        protected override byte[] GetData(IPdfExportContext context)
        {
            Guard.ThrowExceptionIfNull(context, "context");

            using (MemoryStream ms = new MemoryStream())
            {
                // The writer targets ms, so the bytes are read only after CMapWriter.Write returns
                // and while ms is still open inside the using block.
                PdfWriter writer = new PdfWriter(ms);
                CMapWriter.Write(writer, context, this.CMapTable);
                return ms.ReadAllBytes();
            }
        }

        protected override void InterpretData(PostScriptReader reader, IPdfImportContext context, PdfStreamBase stream)
        {
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(stream, "stream");

            // The reader parameter is not used; only the bytes from ReadDecodedPdfData are wrapped
            // in a memory stream and interpreted into this object's table.
            using (MemoryStream ms = new MemoryStream(stream.ReadDecodedPdfData()))
            {
                CMapObject.InterpretData(ms, context, this.CMapTable);
            }
        }
    }
}
