using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    /// <summary>
    /// Represents an operand interpreter created in the context of a CMap encoding procedure.
    /// </summary>
    internal interface ICMapEncodingInterpreter : IOperandsInterpreter
    {
        /// <summary>
        /// Gets the CMap table.
        /// </summary>
        ICMapTable CMapTable { get; }
    }
}
