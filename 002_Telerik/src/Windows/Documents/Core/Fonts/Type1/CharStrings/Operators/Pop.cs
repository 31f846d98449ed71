namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// Char strings "Pop" operator.
    /// </summary>
    internal class Pop : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="buildChar">The char strings Interpreter.</param>
		public override void Execute(BuildChar buildChar)
		{
			// Appends the PostScript stack's last value to the operands, so the next operator can
			// consume it.
			buildChar.Operands.AddLast(buildChar.PostScriptStack.GetLast());
		}
	}
}
