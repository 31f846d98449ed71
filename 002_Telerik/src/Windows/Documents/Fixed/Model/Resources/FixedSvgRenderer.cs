/*
 * Turns SVG drawing calls into content of a FormSource. Images and paths are mapped through the
 * current Transform, which is built from FormSource.Matrix, and are then appended to
 * FormSource.Content as Image and Path objects. Rotate, scale and translate calls change
 * FormSource.Matrix in place, so they must come before the drawing calls they should affect. Clip
 * calls push geometries onto a stack that GetClip reads and RestoreClip pops, and a separate stack
 * holds the current boundable. Brushes, fonts and images are also created here for the SVG code
 * that drives this renderer.
 */
extern alias PresentationCore;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using Telerik.Documents.Primitives;
using Telerik.Imaging.Svg;
using Telerik.Windows.Documents.Common.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Objects;
using Telerik.Windows.Documents.Utilities;
using Color = System.Drawing.Color;
using PresentationCore::System.Windows;
using FontStyle = PresentationCore::System.Windows.FontStyle;
using Matrix = System.Windows.Media.Matrix;
using Region = Telerik.Windows.Documents.Common.Model.Graphics.Region;
using Rect = System.Windows.Rect;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal sealed class FixedSvgRenderer : ISvgRenderer, IDisposable
    {
        /// <summary>
        /// Only the width and height are used, as the size of the base clip; the position is not
        /// read in the shown code.
        /// </summary>
        private readonly Rect destinationRectangle;
        /// <summary>
        /// Clip geometries, newest on top; GetClip reads the top and falls back to the base clip
        /// when the stack is empty.
        /// </summary>
        private readonly Stack<PathGeometry> clipState = new Stack<PathGeometry>();
        private readonly Stack<ISvgBoundable> boundables = new Stack<ISvgBoundable>();

        public FixedSvgRenderer(FormSource formSource, Rect destinationRectangle)
        {
            this.FormSource = formSource;
            this.destinationRectangle = destinationRectangle;
        }

        public void SetBoundable(ISvgBoundable boundable)
        {
            this.boundables.Push(boundable);
        }

        /// <summary>
        /// Returns null rather than throwing when nothing has been pushed.
        /// </summary>
        public ISvgBoundable GetBoundable()
        {
            if (this.boundables.Count > 0)
            {
                return this.boundables.Peek();
            }

            return null;
        }

        /// <summary>
        /// Stack.Pop throws InvalidOperationException on an empty stack, so each call must pair
        /// with an earlier SetBoundable.
        /// </summary>
        public ISvgBoundable PopBoundable()
        {
            return this.boundables.Pop();
        }

        public FormSource FormSource { get; }

        public void DrawImage(ISvgImage image, Rect destRect, Rect srcRect, GraphicsUnit graphicsUnit)
        {
            this.DrawImage(image, destRect, srcRect);
        }

        public void DrawImage(ISvgImage image, Rect destRect, Rect srcRect, GraphicsUnit graphicsUnit, double opacity)
        {
            // Images whose opacity is 1e-8 or lower are skipped entirely; any higher opacity draws
            // the image fully opaque.
            if (opacity > 0.00000001)
            {
                this.DrawImage(image, destRect, srcRect);
            }
        }

        public void DrawImageUnscaled(ISvgImage image, System.Windows.Point location)
        {
            // The whole image is the source, placed at its own size with its top-left corner at
            // the given location.
            Rect srcRect = new Rect(0, 0, image.Width, image.Height);

            this.DrawImage(image, new Rect(location, image.Size), srcRect);
        }

        private void DrawImage(ISvgImage image, Rect destRect, Rect srcRect)
        {
            Rect effectiveDest = this.TransformRectangle(destRect);

            // The cast throws for any other ISvgImage, so images should come from
            // CreateImageFromStream.
            SvgImage svgImage = (SvgImage)image;
            // A source narrower or shorter than one unit adds nothing, even though the destination
            // rectangle has already been transformed.
            if (srcRect.Width < 1.0 || srcRect.Height < 1.0)
            {
                return;
            }

            Objects.Image img = new Objects.Image() { Width = effectiveDest.Width, Height = effectiveDest.Height, ImageSource = svgImage.ImageSource };
            // The image is sized to the transformed rectangle and moved to its top-left corner.
            img.Position.Translate(effectiveDest.Left, effectiveDest.Top);
            this.FormSource.Content.Add(img);
        }

        public void DrawPath(SvgGraphicProperties pen, PathGeometry geometry)
        {
            // Any exception while transforming, copying the pen properties or adding the path is
            // caught, and that path is left out of the content.
            try
            {
                PathGeometry effectivePath = this.TransformPath(geometry);

                Graphics.Path path = new Graphics.Path()
                {
                    Geometry = effectivePath,
                };

                path.GeometryProperties.CopyPropertiesFrom(pen);
                this.FormSource.Content.Add(path);
            }
            catch (Exception)
            {
            }
        }

        public void FillPath(SvgGraphicProperties properties, PathGeometry geometry)
        {
            // Only the fill colour is copied from properties; when IsFilled is true the Fill must
            // be an SvgBrush or the cast throws.
            PathGeometry effectivePath = this.TransformPath(geometry);
            
            Graphics.Path path = new Graphics.Path()
            {
                Geometry = effectivePath,
                IsFilled = properties.IsFilled,
                Fill = properties.IsFilled? ((SvgBrush)properties.Fill).Color : null,
                IsStroked = properties.IsStroked,
            };
            
            this.FormSource.Content.Add(path);
        }

        public IBrush CreateSolidBrush(Color color)
        {
            SvgBrush brush = new SvgBrush(color);
            return brush;
        }

        public IBrush CreatePathGradientBrush(PathGeometry path, IColorBlend blend)
        {
            // Reduces the path gradient to a linear one, from the first figure's start point to
            // the last figure's last point, using only the first and last blend colours. A blend
            // of red, green and blue becomes red to blue. The path needs at least one figure and
            // the blend at least one colour.
            return this.CreateLinearGradientBrush(path.Figures[0].StartPoint, path.LastFigure.LastPoint, blend.Colors[0], blend.Colors[blend.Colors.Length - 1]);
        }

        public IBrush CreateLinearGradientBrush(System.Windows.Point effectiveStart, System.Windows.Point effectiveEnd, Color color1, Color color2)
        {
            SvgBrush brush = new SvgBrush(effectiveStart, effectiveEnd, color1, color2);
            return brush;
        }

        public Region GetClip()
        {
            PathGeometry clip;
            if (this.clipState.Count != 0)
            {
                clip = this.clipState.Peek();
            }
            else
            {
                clip = this.GetBaseClip();
            }

            // The chosen clip, whether from the stack or the base clip, is passed through the
            // current Transform before being wrapped in a Region.
            PathGeometry effectivePath = this.TransformPath(clip);
            Region region = new Region(effectivePath);

            return region;
        }

        public void SetClip(Region region, CombineMode combineMode = CombineMode.Replace)
        {
            PathGeometry clip = new PathGeometry();
            // Each scan rectangle of the region becomes its own rectangular figure, so an empty
            // region yields a path with no figures.
            PathGeometry regionAsPath = GetPathFromRegion(region);
            if (regionAsPath.Figures.Count == 0)
            {
                // For an empty region the base clip is used as is, without the current Transform,
                // while a non-empty region is transformed below.
                PathGeometry baseClip = this.GetBaseClip();
                clip.AddPath(baseClip, false);
            }
            else
            {
                PathGeometry effectivePath = this.TransformPath(regionAsPath);
                clip.AddPath(effectivePath, true);
            }

            this.SetClipCore(clip, combineMode);
        }

        public void SetClip(PathGeometry geometry, CombineMode combineMode = CombineMode.Replace)
        {
            PathGeometry effectivePath = this.TransformPath(geometry);
            this.SetClipCore(effectivePath, combineMode);
        }

        public void SetClip(Rect rectangle, CombineMode combineMode = CombineMode.Replace)
        {
            Rect effectiveRectangle = this.TransformRectangle(rectangle);

            PathGeometry clip = new PathGeometry();
            PathFigure pathFigure = clip.Figures.AddPathFigure();
            System.Windows.Point startPoint = new System.Windows.Point(effectiveRectangle.X, effectiveRectangle.Y);
            pathFigure.StartPoint = startPoint;

            // The rectangle is placed at its transformed position with its transformed width and
            // height.
            pathFigure.Segments.AddRectangle(startPoint.X, startPoint.Y, effectiveRectangle.Width, effectiveRectangle.Height);

            pathFigure.IsClosed = true;

            this.SetClipCore(clip, combineMode);
        }

        /// <summary>
        /// Pushes a clone of the geometry when addToState is true; with false, nothing is recorded.
        /// </summary>
        private void SetClipCore(PathGeometry geometry, CombineMode combineMode, bool addToState = true)
        {
            if (addToState)
            {
                PathGeometry effectiveClip = geometry.Clone();
                this.clipState.Push(effectiveClip);
            }
        }

        public void RestoreClip(Region region)
        {
            if (this.clipState.Count == 0)
            {
                return;
            }

            // The popped clip is handed to SetClipCore with addToState false, so it is not pushed
            // back and the clip underneath becomes the top again.
            PathGeometry storedClip = this.clipState.Pop();
            this.SetClipCore(storedClip, CombineMode.Replace, false);
        }

        public void RotateTransform(float fAngle, MatrixOrder order = MatrixOrder.Append)
        {
            // Matrix is a struct, so these rotate, scale and translate calls change a local copy
            // that is then stored back to FormSource.Matrix.
            Matrix m = this.FormSource.Matrix;
            m.Rotate(fAngle);
            this.FormSource.Matrix = m;
        }

        public void ScaleTransform(double sx, double sy, MatrixOrder order = MatrixOrder.Append)
        {
            Matrix m = this.FormSource.Matrix;
            m.Scale(sx, sy);
            this.FormSource.Matrix = m;
        }

        public void TranslateTransform(double dx, double dy, MatrixOrder order = MatrixOrder.Append)
        {
            Matrix m = this.FormSource.Matrix;
            m.Translate(dx, dy);
            this.FormSource.Matrix = m;
        }

        public SmoothingMode SmoothingMode
        {
            get
            {
                // Smoothing is always reported as None, and values set are ignored.
                return SmoothingMode.None;
            }
            set
            {
            }
        }

        public Matrix Transform
        {
            get
            {
                // Works on a clone so that FormSource.Matrix itself is not changed by reading the
                // property.
                Matrix transform = this.FormSource.Matrix.Clone();
                // The offsets passed are the clone's own, so they are first cancelled and then
                // added back.
                ResetAndTranslateTransform(ref transform, transform.OffsetX, transform.OffsetY);
                return transform;
            }
            set
            {
                // The incoming matrix is cloned and given its own offsets again before it replaces
                // FormSource.Matrix.
                Matrix newTransform = value.Clone();
                ResetAndTranslateTransform(ref newTransform, value.OffsetX, value.OffsetY);
                this.FormSource.Matrix = newTransform;
            }
        }

        public IFontDefn FontDefn { get; set; }

        /// <summary>
        /// Translates by the negated current offsets and then by the given ones, so the matrix ends
        /// with the given offsets.
        /// </summary>
        private static void ResetAndTranslateTransform(ref Matrix transform, double offsetX, double offsetY)
        {
            transform.Translate(-transform.OffsetX, -transform.OffsetY);
            transform.Translate(offsetX, offsetY);
        }

        private static PathGeometry GetPathFromRegion(Region region)
        {
            PathGeometry path = new PathGeometry();

            foreach (Rect item in region.GetRegionScans())
            {
                PathFigure figure = path.Figures.AddPathFigure();
                figure.Segments.AddRectangle(item.X, item.Y, item.Width, item.Height);
            }

            return path;
        }

        private PathGeometry GetBaseClip()
        {
            // A closed rectangle at the origin with the destination's size. For a destination of
            // 200 by 100 at (50, 30), the clip is the rectangle (0, 0, 200, 100).
            PathGeometry clip = new PathGeometry();

            PathFigure pathFigure = clip.Figures.AddPathFigure();
            System.Windows.Point startPoint = new System.Windows.Point(0, 0);
            pathFigure.StartPoint = startPoint;
            pathFigure.Segments.AddRectangle(startPoint.X, startPoint.Y, this.destinationRectangle.Width, this.destinationRectangle.Height);
            pathFigure.IsClosed = true;

            return clip;
        }

        private PathGeometry TransformPath(PathGeometry geometry)
        {
            // Transforms a clone, so the caller's geometry keeps its coordinates.
            PathGeometry effectivePath = geometry.Clone();
            effectivePath.Transform(this.Transform);

            return effectivePath;
        }

        private Rect TransformRectangle(Rect rect)
        {
            // Rect is passed by value, so only the local copy is transformed and returned.
            rect.Transform(this.Transform);
            return rect;
        }

        public void Dispose()
        {
        }

        public IFontDefn CreateFontDefn(string fontFamily, double fontSize, Imaging.Svg.FontStyle svgFontStyle)
        {
            // Defaults used for any style value that the switch below does not change.
            FontStyle style = FontStyles.Normal;
            FontWeight weight = FontWeights.Normal;
            // Only Bold, Italic and Bold with Italic change the font; other combined flags,
            // underline and strikeout fall through to normal style and weight.
            switch (svgFontStyle)
            {
                case Imaging.Svg.FontStyle.Regular:
                    style = FontStyles.Normal;
                    break;
                case Imaging.Svg.FontStyle.Bold:
                    weight = FontWeights.Bold;
                    break;
                case Imaging.Svg.FontStyle.Italic:
                    style = FontStyles.Italic;
                    break;
                case Imaging.Svg.FontStyle.Bold | Imaging.Svg.FontStyle.Italic:
                    weight = FontWeights.Bold;
                    style = FontStyles.Italic;
                    break;
                case Imaging.Svg.FontStyle.Underline:
                    break;
                case Imaging.Svg.FontStyle.Bold | Imaging.Svg.FontStyle.Underline:
                    break;
                case Imaging.Svg.FontStyle.Italic | Imaging.Svg.FontStyle.Underline:
                    break;
                case Imaging.Svg.FontStyle.Bold | Imaging.Svg.FontStyle.Italic | Imaging.Svg.FontStyle.Underline:
                    break;
                case Imaging.Svg.FontStyle.Strikeout:
                    break;
                default:
                    break;
            }

            // The result of TryCreateFont is not checked, and the font it returns goes straight
            // into the simulation checks.
            FontsRepository.TryCreateFont(new FontFamily(fontFamily), style, weight, out FontBase font);
            // Asks FontsRepository whether the found font needs italic or bold to be simulated for
            // the requested style and weight, and passes both flags on to SvgFontDefn.
            bool isItalicSimualted = FontsRepository.IsItalicSimulation(font, style);
            bool isBoldSimulated = FontsRepository.IsBoldSimulation(font, weight);
            return new SvgFontDefn(font, fontSize, isItalicSimualted, isBoldSimulated);
        }

        public ISvgImage CreateImageFromStream(Stream stream)
        {
            return new SvgImage(stream);
        }

        public string GetDefaultSerifFontName()
        {
            // The generic serif, sans-serif and monospace families map to the Times Roman,
            // Helvetica and Courier fonts from FontsRepository.
            return FontsRepository.TimesRoman.Name;
        }

        public string GetDefaultSansSerifFontName()
        {
            return FontsRepository.Helvetica.Name;
        }

        public string GetDefaultMonospaceFontName()
        {
            return FontsRepository.Courier.Name;
        }

    }
}
