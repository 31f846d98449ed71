// Stands in for the painting layer of Telerik UI for WinForms (Telerik.WinControls.Paint): IGraphics over a GDI+ Graphics.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls.Paint
{
    public interface IGraphics
    {
        Graphics UnderlayGraphics { get; }
        void FillRectangle(RectangleF rectangle, Color color);
        void DrawRectangle(RectangleF rectangle, Color color, PenAlignment penAlignment, float penWidth);
        void DrawString(string text, RectangleF rectangle, Font font, Color color, StringFormat stringFormat, Orientation orientation, bool flipText);
        void DrawBitmap(Image image, int x, int y, int width, int height);
    }

    public partial class RadGdiGraphics : IGraphics
    {
        public RadGdiGraphics(Graphics graphics) { this.UnderlayGraphics = graphics; }

        public Graphics UnderlayGraphics { get; private set; }

        public void FillRectangle(RectangleF rectangle, Color color)
        {
            using (Brush brush = new SolidBrush(color)) { this.UnderlayGraphics.FillRectangle(brush, rectangle); }
        }

        public void DrawRectangle(RectangleF rectangle, Color color, PenAlignment penAlignment, float penWidth)
        {
            using (Pen pen = new Pen(color, penWidth) { Alignment = penAlignment })
            {
                this.UnderlayGraphics.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            }
        }

        public void DrawString(string text, RectangleF rectangle, Font font, Color color, StringFormat stringFormat, Orientation orientation, bool flipText)
        {
            using (Brush brush = new SolidBrush(color))
            {
                if (orientation == Orientation.Vertical) { stringFormat = new StringFormat(stringFormat) { FormatFlags = stringFormat.FormatFlags | StringFormatFlags.DirectionVertical }; }
                this.UnderlayGraphics.DrawString(text, font, brush, rectangle, stringFormat);
            }
        }

        public void DrawBitmap(Image image, int x, int y, int width, int height)
        {
            this.UnderlayGraphics.DrawImage(image, x, y, width, height);
        }

        public SizeF MeasureString(string text, Font font, int width, StringFormat stringFormat)
        {
            return this.UnderlayGraphics.MeasureString(text, font, width, stringFormat);
        }
    }
}
