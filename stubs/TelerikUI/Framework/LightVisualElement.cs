// Stands in for LightVisualElement, RadItem, element shapes, SVG images and paint enums of Telerik UI for WinForms:
// text/image/fill/border drawn with System.Drawing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls
{
    public enum GradientStyles { Solid, Linear, Radial, Glass, OfficeGlass, OfficeGlassRect, Vista, Gel }
    public enum ImageDrawType { Image, Svg }
    public enum BorderBoxStyle { SingleBorder, FourBorders }

    /// <summary>The outline an element is clipped to and its border follows.</summary>
    public abstract partial class ElementShape
    {
        public abstract GraphicsPath CreatePath(Rectangle bounds);
    }

    public partial class RoundRectShape : ElementShape
    {
        public RoundRectShape(int radius) { this.Radius = radius; }
        public int Radius { get; set; }

        public override GraphicsPath CreatePath(Rectangle bounds)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Max(1, Math.Min(this.Radius * 2, Math.Min(bounds.Width, bounds.Height)));
            path.AddArc(bounds.X, bounds.Y, d, d, 180, 90);
            path.AddArc(bounds.Right - d, bounds.Y, d, d, 270, 90);
            path.AddArc(bounds.Right - d, bounds.Bottom - d, d, d, 0, 90);
            path.AddArc(bounds.X, bounds.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}

namespace Telerik.WinControls
{
    /// <summary>An SVG picture kept as its bytes; it rasterises to a blank image of its size (no SVG renderer here).</summary>
    public partial class RadSvgImage : IDisposable
    {
        private Image raster;

        public RadSvgImage(byte[] data) { this.Data = data; this.Size = new Size(16, 16); }

        public byte[] Data { get; private set; }
        public Size Size { get; set; }

        public static RadSvgImage FromByteArray(byte[] data) { return new RadSvgImage(data); }
        public static RadSvgImage FromStream(Stream stream)
        {
            using (MemoryStream ms = new MemoryStream()) { stream.CopyTo(ms); return new RadSvgImage(ms.ToArray()); }
        }

        public Image GetRasterImage() { return this.raster ?? (this.raster = new Bitmap(Math.Max(1, this.Size.Width), Math.Max(1, this.Size.Height))); }
        public void ClearCache() { if (this.raster != null) { this.raster.Dispose(); this.raster = null; } }
        public void Dispose() { this.ClearCache(); }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
}

namespace Telerik.WinControls.Svg { }

namespace Telerik.WinControls.UI
{
    /// <summary>An element with text, image, fill and border, painted with System.Drawing.</summary>
    public partial class LightVisualElement : RadItem
    {
        public static readonly RadProperty ImageProperty = RadProperty.Register("Image", typeof(Image), typeof(LightVisualElement),
            new RadElementPropertyMetadata(null, ElementPropertyOptions.AffectsLayout));
        public static readonly RadProperty SvgImageProperty = RadProperty.Register("SvgImage", typeof(RadSvgImage), typeof(LightVisualElement),
            new RadElementPropertyMetadata(null, ElementPropertyOptions.AffectsLayout));
        public static readonly RadProperty DrawFillProperty = RadProperty.Register("DrawFill", typeof(bool), typeof(LightVisualElement),
            new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty DrawBorderProperty = RadProperty.Register("DrawBorder", typeof(bool), typeof(LightVisualElement),
            new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty DrawTextProperty = RadProperty.Register("DrawText", typeof(bool), typeof(LightVisualElement),
            new RadElementPropertyMetadata(true, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderColorProperty = RadProperty.Register("BorderColor", typeof(Color), typeof(LightVisualElement),
            new RadElementPropertyMetadata(Color.Gray, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty TextAlignmentProperty = RadProperty.Register("TextAlignment", typeof(ContentAlignment), typeof(LightVisualElement),
            new RadElementPropertyMetadata(ContentAlignment.MiddleLeft, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ImageAlignmentProperty = RadProperty.Register("ImageAlignment", typeof(ContentAlignment), typeof(LightVisualElement),
            new RadElementPropertyMetadata(ContentAlignment.MiddleLeft, ElementPropertyOptions.AffectsDisplay));

        public virtual Image Image
        {
            get { return (Image)this.GetValue(ImageProperty); }
            set { this.SetValue(ImageProperty, value); }
        }
        public virtual RadSvgImage SvgImage
        {
            get { return (RadSvgImage)this.GetValue(SvgImageProperty); }
            set { this.SetValue(SvgImageProperty, value); }
        }
        public bool DrawFill
        {
            get { return (bool)this.GetValue(DrawFillProperty); }
            set { this.SetValue(DrawFillProperty, value); }
        }
        public bool DrawBorder
        {
            get { return (bool)this.GetValue(DrawBorderProperty); }
            set { this.SetValue(DrawBorderProperty, value); }
        }
        public bool DrawText
        {
            get { return (bool)this.GetValue(DrawTextProperty); }
            set { this.SetValue(DrawTextProperty, value); }
        }
        public Color BorderColor
        {
            get { return (Color)this.GetValue(BorderColorProperty); }
            set { this.SetValue(BorderColorProperty, value); }
        }
        public ContentAlignment TextAlignment
        {
            get { return (ContentAlignment)this.GetValue(TextAlignmentProperty); }
            set { this.SetValue(TextAlignmentProperty, value); }
        }
        public ContentAlignment ImageAlignment
        {
            get { return (ContentAlignment)this.GetValue(ImageAlignmentProperty); }
            set { this.SetValue(ImageAlignmentProperty, value); }
        }
        public bool DrawImage { get; set; } = true;
        public ImageDrawType ImageDrawType { get { return this.SvgImage != null ? ImageDrawType.Svg : ImageDrawType.Image; } }
        public GradientStyles BorderGradientStyle
        {
            get { return (GradientStyles)this.GetValue(BorderGradientStyleProperty); }
            set { this.SetValue(BorderGradientStyleProperty, value); }
        }
        public static readonly RadProperty BorderBoxStyleProperty = RadProperty.Register("BorderBoxStyle", typeof(BorderBoxStyle), typeof(LightVisualElement),
            new RadElementPropertyMetadata(BorderBoxStyle.SingleBorder, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ImageLayoutProperty = RadProperty.Register("ImageLayout", typeof(ImageLayout), typeof(LightVisualElement),
            new RadElementPropertyMetadata(ImageLayout.None, ElementPropertyOptions.AffectsDisplay));
        public BorderBoxStyle BorderBoxStyle { get { return (BorderBoxStyle)this.GetValue(BorderBoxStyleProperty); } set { this.SetValue(BorderBoxStyleProperty, value); } }
        public Color BorderRightColor { get; set; }
        public float BorderWidth { get; set; } = 1f;
        public TextImageRelation TextImageRelation { get; set; }
        public ImageLayout ImageLayout { get { return (ImageLayout)this.GetValue(ImageLayoutProperty); } set { this.SetValue(ImageLayoutProperty, value); } }
        public bool TextWrap { get; set; }
        public bool AutoEllipsis { get; set; }
        public bool UseMnemonic { get; set; }
        public bool ClipDrawing { get; set; }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            SizeF size = base.MeasureOverride(availableSize);
            Padding p = this.Padding;
            SizeF content = SizeF.Empty;
            Image image = this.Image ?? (this.SvgImage != null ? this.SvgImage.GetRasterImage() : null);
            if (image != null) { content = image.Size; }
            if (this.DrawText && !string.IsNullOrEmpty(this.Text))
            {
                Size text = TextRenderer.MeasureText(this.Text, this.Font);
                content = this.TextImageRelation == TextImageRelation.ImageAboveText || this.TextImageRelation == TextImageRelation.TextAboveImage
                    ? new SizeF(Math.Max(content.Width, text.Width), content.Height + text.Height)
                    : new SizeF(content.Width + text.Width, Math.Max(content.Height, text.Height));
            }
            return new SizeF(Math.Max(size.Width, content.Width + p.Horizontal), Math.Max(size.Height, content.Height + p.Vertical));
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            Rectangle r = new Rectangle(Point.Empty, this.Size);
            if (r.Width <= 0 || r.Height <= 0) { return; }
            Graphics g = graphics.UnderlayGraphics;
            using (GraphicsPath path = this.Shape != null ? this.Shape.CreatePath(r) : null)
            {
                if (this.DrawFill && this.BackColor.A > 0)
                {
                    using (Brush brush = new SolidBrush(this.BackColor))
                    {
                        if (path != null) { g.FillPath(brush, path); } else { g.FillRectangle(brush, r); }
                    }
                }
                this.PaintBackgroundImage(graphics);
                this.PaintContent(graphics);
                if (this.DrawBorder)
                {
                    using (Pen pen = new Pen(this.BorderColor, this.BorderWidth))
                    {
                        if (path != null) { g.DrawPath(pen, path); } else { g.DrawRectangle(pen, 0, 0, r.Width - 1, r.Height - 1); }
                    }
                }
            }
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            SizeF result = base.ArrangeOverride(finalSize);
            this.ArrangeContent(finalSize);
            return result;
        }

        /// <summary>Places the image and text inside the padding.</summary>
        protected virtual void ArrangeContent(SizeF finalSize) { this.Layout.Arrange(this.GetClientRectangle(finalSize)); }

        protected virtual void PaintBackgroundImage(IGraphics graphics) { }

        /// <summary>Draws the image and the text inside the padding.</summary>
        protected virtual void PaintContent(IGraphics graphics)
        {
            Rectangle client = this.Layout.ArrangedRectangle.IsEmpty ? this.GetClientRectangle(this.Size) : Rectangle.Round(this.Layout.ArrangedRectangle);
            Image image = this.Image ?? (this.SvgImage != null ? this.SvgImage.GetRasterImage() : null);
            Rectangle imageArea = client, textArea = client;
            if (image != null && this.DrawImage && this.DrawText && !string.IsNullOrEmpty(this.Text))
            {
                // Image and text side by side (or one above the other) by their relation; overlaid when it is none.
                Size size = image.Size;
                switch (this.TextImageRelation)
                {
                    case TextImageRelation.ImageBeforeText: imageArea.Width = size.Width; textArea = Rectangle.FromLTRB(client.X + size.Width, client.Y, client.Right, client.Bottom); break;
                    case TextImageRelation.TextBeforeImage: imageArea = Rectangle.FromLTRB(client.Right - size.Width, client.Y, client.Right, client.Bottom); textArea.Width -= size.Width; break;
                    case TextImageRelation.ImageAboveText: imageArea.Height = size.Height; textArea = Rectangle.FromLTRB(client.X, client.Y + size.Height, client.Right, client.Bottom); break;
                    case TextImageRelation.TextAboveImage: imageArea = Rectangle.FromLTRB(client.X, client.Bottom - size.Height, client.Right, client.Bottom); textArea.Height -= size.Height; break;
                }
            }
            if (image != null && this.DrawImage)
            {
                graphics.UnderlayGraphics.DrawImage(image, Align(imageArea, image.Size, this.ImageAlignment));
            }
            if (this.DrawText && !string.IsNullOrEmpty(this.Text))
            {
                TextRenderer.DrawText(graphics.UnderlayGraphics, this.Text, this.Font, textArea, this.ForeColor, ToFlags(this.TextAlignment, this.TextWrap));
            }
        }

        private static Rectangle Align(Rectangle area, Size size, ContentAlignment alignment)
        {
            int x = area.X, y = area.Y;
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) { x += (area.Width - size.Width) / 2; }
            if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) { x += area.Width - size.Width; }
            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) { y += (area.Height - size.Height) / 2; }
            if ((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) { y += area.Height - size.Height; }
            return new Rectangle(new Point(x, y), size);
        }

        private static TextFormatFlags ToFlags(ContentAlignment alignment, bool wrap)
        {
            TextFormatFlags flags = wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) { flags |= TextFormatFlags.HorizontalCenter; }
            if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) { flags |= TextFormatFlags.Right; }
            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) { flags |= TextFormatFlags.VerticalCenter; }
            if ((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) { flags |= TextFormatFlags.Bottom; }
            return flags;
        }
    }
}
