/*
 * Handles "F", which PDF treats like "f": all behavior comes from FillPath, and only the operator
 * name differs.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class FillPathAlias : FillPath, IPathPaintingOperator
    {
        public override string Name
        {
            get
            {
                return "F";
            }
        }
    }
}
