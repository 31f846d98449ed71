/*
 * Defines the contract for turning a parsed PDF primitive into the primitive required for a
 * requested type.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters
{
    internal interface IConverter
    {
        /// <summary>
        /// The reader and import context are passed to every implementation along with the value.
        /// </summary>
        IPdfPrimitive Convert(System.Type type, PostScriptReader reader, IPdfImportContext context, IPdfPrimitive value);
    }
}
