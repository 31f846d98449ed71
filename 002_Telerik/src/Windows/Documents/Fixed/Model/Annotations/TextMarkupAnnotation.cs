/*
 * Models highlight, underline, squiggly and strike-out annotations and draws their normal
 * appearance. The constructor fixes the markup kind, maps it to the matching AnnotationType and
 * sets the default color, with a lower opacity for highlights. RecalculateContent replaces the
 * normal content with a FormSource sized to Rect and clears the mouse-down and mouse-over content.
 * The drawn shape depends on the kind: an inset rectangle for highlight, a full-width line at y =
 * height for underline, and a line at half height for strike-out; squiggly produces no normal
 * content.
 */
using System;
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Editing;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Represents annotation that is part of the text in document.
    /// </summary>
    public class TextMarkupAnnotation : MarkupAnnotation
    {
        private static readonly double DefaultHighlightOpacity = 0.39;
        private static readonly ColorBase DefaultTextMarkupColor = new RgbColor(255, 209, 0);

        private readonly TextMarkupAnnotationType textMarkupType;
        private readonly AnnotationType annotationType;

        internal TextMarkupAnnotation(TextMarkupAnnotationType textMarkupType)
        {
            this.textMarkupType = textMarkupType;

            // A markup type not listed leaves annotationType at the enum's zero value.
            switch (this.textMarkupType)
            {
                case TextMarkupAnnotationType.Highlight:
                    this.annotationType = AnnotationType.Highlight;
                    // Replaces the base default of 1; alpha is later computed as Opacity * 255, so
                    // 0.39 gives 99.
                    this.Opacity = DefaultHighlightOpacity;
                    break;
                case TextMarkupAnnotationType.Underline:
                    this.annotationType = AnnotationType.Underline;
                    break;
                case TextMarkupAnnotationType.Squiggly:
                    this.annotationType = AnnotationType.Squiggly;
                    break;
                case TextMarkupAnnotationType.StrikeOut:
                    this.annotationType = AnnotationType.StrikeOut;
                    break;
                default:
                    break;
            }

            // Assigned for every markup type, replacing the black default set by MarkupAnnotation.
            this.Color = DefaultTextMarkupColor;
        }

        /// <summary>
        /// Gets the type of the specific annotation.
        /// </summary>
        /// <value>The type of the annotation.</value>
        public override AnnotationType Type
        {
            get
            {
                return this.annotationType;
            }
        }

        /// <summary>
        /// Gets the type of the text markup annotation.
        /// </summary>
        /// <value>The type of the text markup annotation.</value>
        public TextMarkupAnnotationType TextMarkupType
        {
            get
            {
                return this.textMarkupType;
            }
        }

        #region Appearance

        /// <summary>
        /// Recalculates the appearance of the annotation.
        /// </summary>
        public override void RecalculateContent()
        {
            // Runs unconditionally, including for Squiggly, where the normal content becomes null.
            this.Content.NormalContentSource = this.RecalculateAppearance();
            this.Content.MouseDownContentSource = null;
            this.Content.MouseOverContentSource = null;
        }

        private FormSource RecalculateAppearance()
        {
            if (this.Rect.Width == 0 || this.Rect.Height == 0)
            {
                return new FormSource();
            }

            Size boundingBoxSize = new Size(this.Rect.Width, this.Rect.Height);
            FormSource formSource = new FormSource()
            {
                Size = boundingBoxSize
            };

            // A null Color gives a sized but empty form, so nothing is drawn.
            if (this.Color == null)
            {
                return formSource;
            }

            FixedContentEditor editor = new FixedContentEditor(formSource);
            var rgbColor = new RgbColor(this.Color.ToColor());
            // Opacity is folded into the alpha of both the fill and the stroke color.
            rgbColor.A = (byte)(this.Opacity * 255);
            editor.GraphicProperties.FillColor = rgbColor;
            editor.GraphicProperties.StrokeColor = rgbColor;
            editor.GraphicProperties.StrokeThickness = 1;

            switch (this.TextMarkupType)
            {
                case TextMarkupAnnotationType.Highlight:
                    // The rectangle is inset by half the border width on each side: a 100x20 box
                    // with border width 2 gives a rectangle at (1,1) sized 98x18.
                    double borderWidth = this.Border != null ? this.Border.Width : 0;

                    Rect rectangle = new Rect(
                        borderWidth / 2,
                        borderWidth / 2,
                        boundingBoxSize.Width - borderWidth,
                        boundingBoxSize.Height - borderWidth);

                    GeometryBase geometry = new RectangleGeometry(rectangle);
                    editor.DrawPath(geometry);
                    break;

                case TextMarkupAnnotationType.Underline:
                    // The line spans the full width along the edge at y = box height.
                    editor.DrawLine(new Point(0, boundingBoxSize.Height), new Point(boundingBoxSize.Width, boundingBoxSize.Height));
                    break;

                case TextMarkupAnnotationType.Squiggly:
                    // Returns null instead of the sized form, so RecalculateContent sets no normal
                    // content for this type.
                    return null;

                case TextMarkupAnnotationType.StrikeOut:
                    // Drawn at half the box height: a box 20 high puts the line at y = 10.
                    editor.DrawLine(new Point(0, boundingBoxSize.Height / 2), new Point(boundingBoxSize.Width, boundingBoxSize.Height / 2));
                    break;

                default:
                    break;
            }
            return formSource;
        }

        #endregion

        internal override Annotation CreateClonedInstance(RadFixedDocumentCloneContext cloneContext)
        {
            // Built with the same markup type so the constructor defaults apply first, then
            // CopyPropertiesTo overwrites opacity, color and content with this instance's values.
            var textMarkupAnnotation = new TextMarkupAnnotation(this.TextMarkupType);
            base.CopyPropertiesTo(textMarkupAnnotation, cloneContext);
            return textMarkupAnnotation;
        }
    }
}
