/*
 * Holds the full text drawing state: font and size, character and word spacing, horizontal
 * scaling, rise, rendering mode, text matrix, the fill and stroke settings, and flags for
 * simulated bold and italic.
 */
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Text;
using System.Collections.Generic;
using System.Windows.Media;

namespace Telerik.Windows.Documents.Fixed.Model
{
    /// <summary>
    /// The fill and stroke alpha constants come from the two inherited provider interfaces.
    /// </summary>
    interface ITextPropertiesOwner : IAlphaConstantProvider, IStrokeAlphaConstantProvider
    {
        double? CharacterSpacing { get; set; }

        ColorBase Fill { get; set; }

        FontBase Font { get; set; }

        double FontSize { get; set; }
         
        /// <summary>
        /// The geometry property owner paired with this text state.
        /// </summary>
        IGeometryPropertiesOwner GeometryProperties { get; }

        double? HorizontalScaling { get; set; }

        double? MiterLimit { get; set; }

        /// <summary>
        /// The rendering mode chooses whether glyphs are filled, stroked or otherwise rendered.
        /// </summary>
        RenderingMode RenderingMode { get; set; }

        ColorBase Stroke { get; set; }

        IEnumerable<double> StrokeDashArray { get; set; }

        double StrokeDashOffset { get; set; }

        LineCap StrokeLineCap { get; set; }

        LineJoin StrokeLineJoin { get; set; }

        double StrokeThickness { get; set; }

        TextCollection TextCollection { get; }
        
        /// <summary>
        /// The matrix that places and transforms the text.
        /// </summary>
        Matrix TextMatrix { get; set; }

        /// <summary>
        /// Nullable, so text rise, translation and word spacing can each be left unset.
        /// </summary>
        double? TextRise { get; set; }
        
        double? TextTranslation { get; set; }
        
        double? WordSpacing { get; set; }

        /// <summary>
        /// Flags for drawing bold and italic by simulation instead of with a dedicated font face.
        /// </summary>
        bool IsBoldSimulation { get; set; }

        bool IsItalicSimulation { get; set; }
    }
}
