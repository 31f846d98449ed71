/*
 * Carries one input byte and the required import context to the primitive parsers; both values
 * stay settable.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser
{
    class PostScriptReaderArgs
    {
        public PostScriptReaderArgs(IPdfImportContext context, byte b)
        {
            Guard.ThrowExceptionIfNull(context, "context");

            this.Context = context;
            this.Byte = b;
        }

        public byte Byte { get; set; }

        public IPdfImportContext Context { get; set; }
    }
}
