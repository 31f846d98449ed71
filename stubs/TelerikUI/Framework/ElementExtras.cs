// Stands in for further element members of Telerik UI for WinForms: click modes, bit states, capture and focus,
// position offsets, layout suspension, bitmaps of elements and DPI scaling helpers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ClickMode { Release, Press, Hover }

    public partial class RadObject
    {
        private long bitState;

        public bool GetBitState(long key) { return (this.bitState & key) == key; }

        public void SetBitState(long key, bool value)
        {
            if (value) { this.bitState |= key; } else { this.bitState &= ~key; }
        }

        public ValueUpdateResult ResetLocalValue(RadProperty property) { return this.ResetValue(property); }
    }

    public partial class RadElement
    {
        public static readonly RadProperty PositionOffsetProperty = RadProperty.Register("PositionOffset", typeof(SizeF), typeof(RadElement),
            new RadElementPropertyMetadata(SizeF.Empty, ElementPropertyOptions.AffectsDisplay));

        private int layoutSuspendCount;

        /// <summary>Moves the painted element by this offset without changing its layout slot.</summary>
        public SizeF PositionOffset
        {
            get { return (SizeF)this.GetValue(PositionOffsetProperty); }
            set { this.SetValue(PositionOffsetProperty, value); }
        }

        public ClickMode ClickMode { get; set; }
        public bool RightToLeft { get; set; }
        public bool Capture { get; set; }
        public bool CaptureOnMouseDown { get; set; }
        public bool CanFocus { get; set; }
        public bool IsFocusable { get { return this.CanFocus; } set { this.CanFocus = value; } }
        public bool IsFocused { get; private set; }

        public bool IsDesignMode
        {
            get
            {
                Control control = this.ElementTree != null ? this.ElementTree.Control : null;
                return control != null && control.Site != null && control.Site.DesignMode;
            }
        }

        public virtual void PerformClick() { this.DoClick(EventArgs.Empty); }

        /// <summary>Gives this element the keyboard focus within its control.</summary>
        public bool Focus()
        {
            if (!this.CanFocus) { return false; }
            Control control = this.ElementTree != null ? this.ElementTree.Control : null;
            if (control != null && !control.Focused) { control.Focus(); }
            this.IsFocused = true;
            return true;
        }

        public void KillFocus() { this.IsFocused = false; }

        public event EventHandler EnabledChanged;

        partial void OnEnabledPropertyChanged(RadPropertyChangedEventArgs e)
        {
            if (e.Property != EnabledProperty) { return; }
            this.OnEnabledChanged(e);
            if (this.EnabledChanged != null) { this.EnabledChanged(this, EventArgs.Empty); }
        }

        protected virtual void OnEnabledChanged(RadPropertyChangedEventArgs e) { }

        /// <summary>A rectangle in this element's coordinates, in screen coordinates.</summary>
        public Rectangle RectangleToScreen(Rectangle rectangle)
        {
            Rectangle bounds = this.ControlBoundingRectangle;
            rectangle.Offset(bounds.Location);
            Control control = this.ElementTree != null ? this.ElementTree.Control : null;
            return control != null ? control.RectangleToScreen(rectangle) : rectangle;
        }

        public void SuspendLayout() { this.layoutSuspendCount++; }

        public void ResumeLayout(bool performLayout)
        {
            if (this.layoutSuspendCount > 0) { this.layoutSuspendCount--; }
            if (performLayout && this.layoutSuspendCount == 0) { this.InvalidateMeasure(); this.UpdateLayout(); }
        }

        /// <summary>Paints the element on a bitmap of its size filled with the given brush.</summary>
        public Bitmap GetAsBitmap(Brush background, float totalAngle, SizeF totalScale)
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, this.Size.Width), Math.Max(1, this.Size.Height));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.FillRectangle(background, 0, 0, bitmap.Width, bitmap.Height);
                g.TranslateTransform(-this.Bounds.X, -this.Bounds.Y);
                this.Paint(g);
            }
            return bitmap;
        }
    }
}

namespace Telerik.WinControls.UI
{
    public partial class LightVisualElement
    {
        public bool CheckDrawBorderOnMeasure { get; set; }
        public float BorderLeftWidth { get; set; }
        public float BorderTopWidth { get; set; }
        public float BorderRightWidth { get; set; }
        public float BorderBottomWidth { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public string CustomFont { get; set; }
        public float CustomFontSize { get; set; }

        /// <summary>The border width on each side, or none when the border is not drawn and checkDrawBorder is set.</summary>
        public static Padding GetBorderThickness(LightVisualElement element, bool checkDrawBorder)
        {
            if (checkDrawBorder && !element.DrawBorder) { return Padding.Empty; }
            int width = (int)Math.Ceiling(element.BorderWidth);
            return new Padding(width);
        }

        public RectangleF GetClientRectangle(bool drawBorder, SizeF finalSize)
        {
            Padding p = Padding.Add(this.Padding, GetBorderThickness(this, !drawBorder));
            return new RectangleF(p.Left, p.Top, Math.Max(0, finalSize.Width - p.Horizontal), Math.Max(0, finalSize.Height - p.Vertical));
        }
    }

    public partial class SelectedIndexChangedEventArgs : EventArgs
    {
        public SelectedIndexChangedEventArgs(int oldIndex, int newIndex)
        {
            this.OldIndex = oldIndex;
            this.NewIndex = newIndex;
        }
        public int OldIndex { get; private set; }
        public int NewIndex { get; private set; }
    }

    public static partial class TelerikDpiHelper
    {
        public static Size ScaleSize(Size size, SizeF scale) { return new Size((int)Math.Round(size.Width * scale.Width), (int)Math.Round(size.Height * scale.Height)); }
        public static SizeF ScaleSize(SizeF size, SizeF scale) { return new SizeF(size.Width * scale.Width, size.Height * scale.Height); }
        public static Size DescaleSize(Size size, SizeF scale) { return new Size((int)Math.Round(size.Width / scale.Width), (int)Math.Round(size.Height / scale.Height)); }
        public static SizeF DescaleSizeF(SizeF size, SizeF scale) { return new SizeF(size.Width / scale.Width, size.Height / scale.Height); }
        public static float ScaleFloat(float value, SizeF scale) { return value * scale.Height; }
        public static int ScaleInt(int value, SizeF scale) { return (int)Math.Round(value * scale.Width); }
    }

    public static partial class TelerikAlignHelper
    {
        public static StringAlignment TranslateAlignment(ContentAlignment alignment)
        {
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) { return StringAlignment.Center; }
            if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) { return StringAlignment.Far; }
            return StringAlignment.Near;
        }

        public static StringAlignment TranslateLineAlignment(ContentAlignment alignment)
        {
            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) { return StringAlignment.Center; }
            if ((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) { return StringAlignment.Far; }
            return StringAlignment.Near;
        }
    }
}

namespace Telerik.WinControls
{
    public partial class RadControl
    {
        public bool IsInitializing { get; private set; }
        public bool EnableRadAccessibilityObjects { get; set; } = true;
    }
}
