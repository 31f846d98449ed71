/*
 * Turns SVG System.Drawing colors into the fixed-document color model, giving either a solid
 * RgbColor or a linear gradient between two points.
 */
using System.Windows;
using Telerik.Imaging.Svg;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal class SvgBrush : IBrush
    {
        public SvgBrush(System.Drawing.Color color)
        {
            this.Color = new RgbColor(color.ToTelerikColor());
        }

        public SvgBrush(Point start, Point end, System.Drawing.Color color1, System.Drawing.Color color2)
        {
            // The two stops sit at offsets 0 and 1, so color1 is placed at start and color2 at
            // end.
            LinearGradient gradient = new LinearGradient(start, end);
            gradient.GradientStops.Add(new Telerik.Windows.Documents.Fixed.Model.ColorSpaces.GradientStop(new RgbColor(color1.ToTelerikColor()), 0));
            gradient.GradientStops.Add(new Telerik.Windows.Documents.Fixed.Model.ColorSpaces.GradientStop(new RgbColor(color2.ToTelerikColor()), 1));
            this.Color = gradient;
        }

        public ColorBase Color { get; }

        /// <summary>
        /// CenterPoint and WrapMode are not set by either constructor; callers assign them
        /// separately and they do not change Color.
        /// </summary>
        public Point CenterPoint { get; set; }

        public Telerik.Imaging.Svg.WrapMode WrapMode { get; set; }
    }
}
