/*
 * Writes a path segment as a content-stream operator, using LineToOperator for a LineSegment and
 * CurveToOperator for a BezierSegment.
 */
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal class SegmentWriter : ContentElementWriter<PathSegment>
    {
        /// <summary>
        /// Line is tested first and Bezier second, and any other PathSegment type falls through and
        /// writes nothing.
        /// </summary>
        protected override void WriteOverride(PdfWriter writer, IPdfContentExportContext context, PathSegment element)
        {
            var lineSegment = element as LineSegment;
            if (lineSegment != null)
            {
                this.WriteLineSegment(writer, context, lineSegment);
                return;
            }

            var bezierSegment = element as BezierSegment;
            if (bezierSegment != null)
            {
                this.WriteBezierSegment(writer, context, bezierSegment);
                return;
            }
        }

        private void WriteLineSegment(PdfWriter writer, IPdfContentExportContext context, LineSegment lineSegment)
        {
            Operators.ContentStreamOperators.LineToOperator.Write(writer, context, lineSegment);
        }

        private void WriteBezierSegment(PdfWriter writer, IPdfContentExportContext context, BezierSegment bezierSegment)
        {
            Operators.ContentStreamOperators.CurveToOperator.Write(writer, context, bezierSegment);
        }
    }
}
