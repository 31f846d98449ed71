/*
 * Handles the "f" operator as a PaintPathBase hook that marks the new Path as filled only.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class FillPath : PaintPathBase, IPathPaintingOperator
    {
        public override string Name
        {
            get { return "f"; }
        }

        protected override void ExecuteOverride(IContentStreamInterpreter interpreter, IPdfContentImportContext context, Path path)
        {
            Guard.ThrowExceptionIfNull(interpreter, nameof(interpreter));
            Guard.ThrowExceptionIfNull(context, nameof(context));
            Guard.ThrowExceptionIfNull(path, nameof(path));

            // Both flags are set explicitly, so the path ends up filled and not stroked whatever
            // they held before.
            path.IsFilled = true;
            path.IsStroked = false;
        }
    }
}
