/*
 * Base for the stroking paint operators. It marks every path it handles as stroked and then hands
 * over to a subclass hook for the rest.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal abstract class StrokePathBase : PaintPathBase
    {
        protected override void ExecuteOverride(IContentStreamInterpreter interpreter, IPdfContentImportContext context, Path path)
        {
            Guard.ThrowExceptionIfNull(interpreter, nameof(interpreter));
            Guard.ThrowExceptionIfNull(context, nameof(context));
            Guard.ThrowExceptionIfNull(path, nameof(path));

            // IsStroked is set before the hook, so a subclass finds it already true and may add
            // fill settings, as FillAndStrokePath does.
            path.IsStroked = true;

            ExecuteStrokeOverride(interpreter, context, path);
        }

        protected abstract void ExecuteStrokeOverride(IContentStreamInterpreter interpreter, IPdfContentImportContext context, Path path);
    }
}
