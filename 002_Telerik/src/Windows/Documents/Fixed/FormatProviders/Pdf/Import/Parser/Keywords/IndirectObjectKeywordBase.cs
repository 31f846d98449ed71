/*
 * Folds the top of the token stack into an indirect object. It pops the body, then the generation
 * and object number, and pushes an IndirectObject in their place.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords
{
    internal abstract class IndirectObjectKeywordBase : Keyword
    {
        /// <summary>
        /// If the two tokens under the body are not both integers, those popped tokens are
        /// discarded and only the body is pushed back. A null body leaves the stack unchanged.
        /// </summary>
        internal static void CompleteIndirectObjectEndKeywordInternal(PostScriptReader reader)
        {
            var item = reader.PopToken();
            if (item == null)
            {
                return;
            }

            var generation = reader.PopToken() as PdfInt;
            if (generation != null)
            {
                var objectNumber = reader.PopToken() as PdfInt;
                if (objectNumber != null)
                {
                    var reference = new IndirectReference(objectNumber.Value, generation.Value);
                    var indirectObject = new IndirectObject(reference, item);

                    reader.PushToken(indirectObject);
                    return;
                }
            }

            reader.PushToken(item);
        }
    }
}
