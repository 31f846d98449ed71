/*
 * Draws a line annotation's normal appearance from Start to End, optionally with open arrowheads
 * at either end. RecalculateContent builds a FormSource sized to Rect through a
 * FixedContentEditor, stores it as the normal content and clears the mouse-down and mouse-over
 * content. Only None and OpenArrow endings are drawn; if either ending is of another type, the
 * existing content is left unchanged. Cloning copies the markup properties through
 * CopyPropertiesTo, then the points and ending types.
 */
using System;
using System.Linq;
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Editing;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Represents line annotations. The line is from <see cref="LineAnnotation.Start"/> to <see cref="LineAnnotation.End"/>.
    /// </summary>
    public class  LineAnnotation : MarkupAnnotation
    {
        /// <summary>
        /// Scales the sideways spread of each arrowhead line relative to ArrowheadLength: with
        /// length 10 each side ends 5 units away from the line.
        /// </summary>
        private static readonly double ArrowheadFlareFactor = 0.5;
        /// <summary>
        /// How far back along the line, from the anchor point, each arrowhead line reaches.
        /// </summary>
        private static readonly double ArrowheadLength = 10;
        private static readonly double DefaultThickness = 1.5;
        internal static readonly int DefaultLineRectOffset = 5;

        internal LineAnnotation()
        {
            // New line annotations start with a border width of 1.5, which RecalculateAppearance
            // uses as the stroke thickness.
            this.Border.Width = DefaultThickness;
        }

        /// <summary>
        /// Gets the type of the specific annotation.
        /// </summary>
        /// <value>The type of the annotation.</value>
        public override AnnotationType Type
        {
            get
            {
                return AnnotationType.Line;
            }
        }

        /// <summary>
        /// Gets or sets where the line should start at.
        /// </summary>
        /// <value>The start.</value>
        public Point Start { get; set; }

        /// <summary>
        /// Gets or sets where the line should end.
        /// </summary>
        /// <value>The end.</value>
        public Point End { get; set; }

        /// <summary>
        /// Gets or sets the type of the start line ending.
        /// </summary>
        /// <value>The type of the start line ending.</value>
        public LineEndingType StartLineEndingType { get; set; }

        /// <summary>
        /// Gets or sets the type of the end line ending.
        /// </summary>
        /// <value>The type of the end line ending.</value>
        public LineEndingType EndLineEndingType { get; set; }

        /// <summary>
        /// Recalculates the appearance of the annotation.
        /// </summary>
        public override void RecalculateContent()
        {
            // Because && binds tighter than ||, this returns early when either ending is anything
            // other than None or OpenArrow, keeping the previous content.
            if (this.EndLineEndingType != LineEndingType.None && this.EndLineEndingType != LineEndingType.OpenArrow
                || this.StartLineEndingType != LineEndingType.None && this.StartLineEndingType != LineEndingType.OpenArrow)
            {
                return;
            }
            this.Content.NormalContentSource = this.RecalculateAppearance();
            this.Content.MouseDownContentSource = null;
            this.Content.MouseOverContentSource = null;
        }

        FormSource RecalculateAppearance()
        {
            // An empty rectangle yields a FormSource with no size set and nothing drawn.
            if (this.Rect.Width == 0 || this.Rect.Height == 0)
            {
                return new FormSource();
            }
            var formSource = new FormSource()
            {
                Size = this.Rect.Size
            };
            FixedContentEditor editor = new FixedContentEditor(formSource);
            if (this.Color != null)
            {
                // Converted to RgbColor so the alpha can be replaced by Opacity: Opacity 0.5 gives
                // (byte)127.5, which is 127.
                var rgbColor = new RgbColor(this.Color.ToColor());
                rgbColor.A = (byte)(this.Opacity * 255);
                editor.GraphicProperties.StrokeColor = rgbColor;
                editor.GraphicProperties.FillColor = rgbColor;
            }

            editor.GraphicProperties.StrokeThickness = this.Border.Width;

            editor.DrawLine(this.Start, this.End);

            var startLineEndingType = this.StartLineEndingType;
            if (startLineEndingType != LineEndingType.None && startLineEndingType == LineEndingType.OpenArrow)
            {
                this.DrawArrowHead(editor, false);
            }

            var endLineEndingType = this.EndLineEndingType;
            if (endLineEndingType != LineEndingType.None && endLineEndingType == LineEndingType.OpenArrow)
            {
                this.DrawArrowHead(editor, true);
            }
            return formSource;
        }

        private void DrawArrowHead(FixedContentEditor editor, bool arrowIsOnEndPoint)
        {
            // The direction points toward the end that gets the arrow, so subtracting it moves
            // back along the line from the tip.
            var direction = arrowIsOnEndPoint ? End - Start : Start - End;
            // Unit length makes ArrowheadLength alone set the arrow size.
            direction.Normalize();

            // (-Y, X) is the direction turned by 90 degrees; the inverse normal gives the arrow's
            // other side.
            var normalBaseX = -direction.Y;
            var normalBaseY = direction.X;

            var arrowheadFlareFactor = ArrowheadFlareFactor;
            var normal = new Vector(normalBaseX, normalBaseY) * arrowheadFlareFactor;
            var inverseNormal = new Vector(-normalBaseX, -normalBaseY) * arrowheadFlareFactor;

            var arrowheadLength = ArrowheadLength;
            var anchor = arrowIsOnEndPoint ? this.End : this.Start;
            // Example: Start (0,0), End (20,0), arrow on the end: direction (1,0), normal (0,0.5),
            // so the points are (20,0)+(0,5)-(10,0) = (10,5) and (10,-5).
            var firstArrowHeadLine = anchor + normal * arrowheadLength - direction * arrowheadLength;
            var secondArrowLine = anchor + inverseNormal * arrowheadLength - direction * arrowheadLength;
            editor.DrawLine(anchor, firstArrowHeadLine);
            editor.DrawLine(anchor, secondArrowLine);
        }

        internal override Annotation CreateClonedInstance(RadFixedDocumentCloneContext cloneContext)
        {
            LineAnnotation annotation = new LineAnnotation();

            // CopyPropertiesTo also initializes the clone's content from this content, so the
            // clone keeps the drawn appearance without recalculating.
            base.CopyPropertiesTo(annotation, cloneContext);

            annotation.Start = this.Start;
            annotation.End = this.End;
            annotation.StartLineEndingType = this.StartLineEndingType;
            annotation.EndLineEndingType = this.EndLineEndingType;
            return annotation;
        }
    }
}
