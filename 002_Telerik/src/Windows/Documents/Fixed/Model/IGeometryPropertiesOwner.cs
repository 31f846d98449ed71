/*
 * Holds the fill and stroke state used to draw geometry: colors, on/off flags, dash pattern, line
 * caps and joins, thickness and alpha.
 */
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Imaging.Svg;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model
{
    interface IGeometryPropertiesOwner
    {
        ColorBase Fill { get; set; }

        bool IsFilled { get; set; }

        bool IsStroked { get; set; }

        /// <summary>
        /// Nullable, so the miter limit can be left unset.
        /// </summary>
        double? MiterLimit { get; set; }

        ColorBase Stroke { get; set; }

        /// <summary>
        /// Dash lengths paired with StrokeDashOffset, which sets where along the pattern drawing
        /// starts.
        /// </summary>
        IEnumerable<double> StrokeDashArray { get; set; }

        double StrokeDashOffset { get; set; }

        LineCap StrokeLineCap { get; set; }

        LineJoin StrokeLineJoin { get; set; }

        double StrokeThickness { get; set; }

        /// <summary>
        /// Fill and stroke alpha are nullable and kept apart, so each can be set or left unset on
        /// its own.
        /// </summary>
        double? AlphaConstant { get; set; }

        double? StrokeAlphaConstant { get; set; }

        /// <summary>
        /// Copies the values from an SvgGraphicProperties instance onto this owner.
        /// </summary>
        void CopyPropertiesFrom(SvgGraphicProperties properties);
    }
}
