namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    /// <summary>
    /// Represents an interpreter that works with a collection of operands.
    /// </summary>
    internal interface IOperandsInterpreter
    {
        /// <summary>
        /// Gets the operands.
        /// </summary>
        OperandsCollection Operands { get; }
    }
}
