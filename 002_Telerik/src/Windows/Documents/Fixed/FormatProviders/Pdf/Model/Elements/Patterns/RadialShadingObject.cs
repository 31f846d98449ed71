/*
 * Converts between a radial gradient and the six-number coordinate array of a PDF radial shading.
 * On export it writes the start centre, start radius, end centre and end radius in that order. On
 * import it reads them back from the same positions. GetDist estimates how far the gradient can
 * spread, measured from both the centre offset and the radius change.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Patterns
{
    using System;
    using System.Windows;
    using System.Windows.Media;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
    using Telerik.Windows.Documents.Utilities;

    internal class RadialShadingObject : GradientShadingObject<RadialGradient>
    {
        protected override void CopyPropertiesFromOverride(IPdfContentExportContext context, Gradient gradient)
        {
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(gradient, "gradient");

            // The cast assumes the caller passes a RadialGradient; any other Gradient type throws
            // InvalidCastException here.
            RadialGradient radial = (RadialGradient)gradient;
            // The order x0, y0, r0, x1, y1, r1 must match the indices read in CreateGradient, or
            // imported circles would swap centres and radii.
            this.Coordinates = new PdfArray
                               {
                                   radial.StartPoint.X.ToPdfReal(),
                                   radial.StartPoint.Y.ToPdfReal(),
                                   radial.StartRadius.ToPdfReal(),
                                   radial.EndPoint.X.ToPdfReal(),
                                   radial.EndPoint.Y.ToPdfReal(),
                                   radial.EndRadius.ToPdfReal()
                               };

            // Coordinates is set first, then the base class handles the remaining gradient data.
            base.CopyPropertiesFromOverride(context, gradient);
        }

        protected override RadialGradient CreateGradient(PostScriptReader reader, IPdfContentImportContext context, Matrix matrix)
        {
            // Indices 0 to 2 describe the start circle and 3 to 5 the end circle, mirroring the
            // export order.
            Point startPoint = new Point(this.Coordinates[0].ToReal(), this.Coordinates[1].ToReal());
            double startRadius = this.Coordinates[2].ToReal();

            Point endPoint = new Point(this.Coordinates[3].ToReal(), this.Coordinates[4].ToReal());
            double endRadius = this.Coordinates[5].ToReal();

            return new RadialGradient(startPoint, endPoint, startRadius, endRadius);
        }

        protected override double GetDist(RadialGradient gradient)
        {
            // Centre (0,0) radius 10 to centre (30,40) radius 50 gives a centre distance of 50 and
            // a radius difference of 40, so the result is 90.
            Vector centerDist = gradient.EndPoint - gradient.StartPoint;
            double radialDist = centerDist.Length;

            // there could be areas that are not intersecting because the radii are different
            double radiusDist = Math.Abs(gradient.StartRadius - gradient.EndRadius);

            // The two distances are summed, so the result is never smaller than either one.
            double dist = radiusDist + radialDist;
            return dist;
        }
    }
}
