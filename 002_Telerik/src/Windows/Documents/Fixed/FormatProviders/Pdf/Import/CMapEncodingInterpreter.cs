/*
 * Runs a CMap stream as a small PostScript-like program. The constructor wraps the stream in a
 * reader. Execute reads every primitive, stacks the non-operators in Operands and hands each
 * operator this interpreter, so the operator can use those operands and the CMap table passed in.
 */
using System;
using System.IO;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding;
using Telerik.Windows.Documents.Fixed.PostScript.Parser.Keywords;
using Telerik.Windows.Documents.Fixed.PostScript.Parser.Operators;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal class CMapEncodingInterpreter : IOperandsInterpreter, ICMapEncodingInterpreter
    {
        readonly ICMapTable cMapTable;
        readonly OperandsCollection operands;
        readonly PostScriptReader reader;
        readonly IPdfImportContext context;

        /// <summary>
        /// All three arguments are required; a null one throws before any field is set.
        /// </summary>
        public CMapEncodingInterpreter(Stream stream, IPdfImportContext context, ICMapTable cMapTable)
        {
            Guard.ThrowExceptionIfNull(stream, "stream");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(cMapTable, "cMapTable");

            this.context = context;
            this.cMapTable = cMapTable;
            this.operands = new OperandsCollection();
            this.reader = new PostScriptReader(stream, new PostScriptKeywordCollection());
        }

        public ICMapTable CMapTable
        {
            get
            {
                return this.cMapTable;
            }
        }

        public OperandsCollection Operands
        {
            get
            {
                return this.operands;
            }
        }

        public PostScriptReader Reader
        {
            get
            {
                return this.reader;
            }
        }

        public void Execute()
        {
            // Rewinding first means each Execute call parses the whole stream from the start,
            // wherever an earlier read left the position.
            this.reader.Reader.Seek(0, SeekOrigin.Begin);
            IPdfPrimitive[] data = this.reader.Read(this.context);
            for (int i = 0; i < data.Length; i++)
            {
                IPdfPrimitive primitive = data[i];
                // Null entries in the read result are skipped: they are neither run nor stacked.
                if (primitive != null)
                {
                    if (primitive.Type == PdfElementType.Operator)
                    {
                        // Every operator found here must be a CMapEncodingOperator; any other
                        // operator type fails this cast with an InvalidCastException.
                        CMapEncodingOperator cMapOperator = (CMapEncodingOperator)primitive;
                        cMapOperator.Execute(this, this.context);
                    }
                    else
                    {
                        this.Operands.AddLast(primitive);
                    }
                }
            }
        }
    }
}
