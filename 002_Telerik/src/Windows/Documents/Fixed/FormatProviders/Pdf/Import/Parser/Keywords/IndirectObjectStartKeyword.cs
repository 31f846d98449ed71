/*
 * Completes an indirect object when "obj" is met. It acts only when the current collection holds
 * exactly five tokens.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords
{
    internal class IndirectObjectStartKeyword : IndirectObjectKeywordBase
    {
        public override string Name
        {
            get
            {
                return "obj";
            }
        }

        public override void Complete(PostScriptReader reader, IPdfImportContext context)
        {
            Guard.ThrowExceptionIfNull(reader, "reader");
            Guard.ThrowExceptionIfNull(context, "context");

            var content = reader.PeekCollection();
            // The two topmost tokens are dropped so the next three read as body, generation and
            // object number. Any other count leaves the tokens untouched.
            if (content.Count == 5)
            {
                reader.PopToken();
                reader.PopToken();

                CompleteIndirectObjectEndKeywordInternal(reader);
            }
        }
    }
}
