/*
 * Base for writers of positioned content elements. The sealed Write casts the incoming object to
 * the element type and passes it to WriteOverride, which each subclass implements. Subclasses can
 * call WriteGraphicState to emit a graphics state dictionary operator carrying blend mode, soft
 * mask and alpha constants, but only when at least one of them is set.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal abstract class MarkableContentElementWriter<T> : ContentElementWriterBase
        where T : PositionContentElement
    {
        protected abstract void WriteOverride(PdfWriter writer, IPdfContentExportContext context, T markableContent);

        public sealed override void Write(PdfWriter writer, IPdfContentExportContext context, object element)
        {
            // An element of another type fails here with an InvalidCastException.
            T markableContent = (T)element;

            this.WriteOverride(writer, context, markableContent);
        }

        protected static void WriteGraphicState(PdfWriter writer, IPdfContentExportContext context, PositionContentElement element)
        {
            if (NeedsExtGState(element))
            {
                ExtGState extGState = new ExtGState
                {
                    BlendMode = element.BlendMode,
                    SoftMask = element.SoftMask,
                    AlphaConstant = (element as IAlphaConstantProvider)?.AlphaConstant,
                    StrokeAlphaConstant = (element as IStrokeAlphaConstantProvider)?.StrokeAlphaConstant
                };

                ContentStreamOperators.SetGraphicsStateDictionaryOperator.Write(writer, context, context.GetEqualResourceOrCreateNew(extGState).ResourceKey);
            }
        }

        private static bool NeedsExtGState(PositionContentElement element)
        {
            // Alpha values count only when the element implements the matching provider interface;
            // otherwise the null-conditional yields null. An element with none of the four values
            // writes no operator.
            return element.BlendMode != null || element.SoftMask != null || (element as IAlphaConstantProvider)?.AlphaConstant != null || (element as IStrokeAlphaConstantProvider)?.StrokeAlphaConstant != null;
        }
    }
}
