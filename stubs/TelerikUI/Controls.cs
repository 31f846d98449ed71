// Stands in for the simple controls of Telerik UI for WinForms: each Rad control is the nearest Windows Forms
// control, with the few Telerik-named members mapped onto it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public enum SizingMode { None, RightBottom, UpDown, UpDownAndRightBottom }
    public enum ScrollState { AutoHide, AlwaysShow, AlwaysHide }
    public enum FadeAnimationType { None, FadeIn, FadeOut }

    public partial class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState state) { ToggleState = state; }
        public ToggleState ToggleState { get; }
    }
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public partial class RadForm : Form, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement { Owner = this }); } }
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Form whose region follows its Shape (a circle for CircleShape).</summary>
    public partial class ShapedForm : Form
    {
        private ElementShape shape;
        public ElementShape Shape { get { return shape; } set { shape = value; ApplyShape(); } }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public string ThemeName { get; set; }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplyShape(); }
        private void ApplyShape() { if (shape != null && Width > 0 && Height > 0) Region = new Region(shape.CreatePath(new Rectangle(Point.Empty, Size))); }
    }

    public partial class RadLabel : Label, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement { Owner = this }); } }
        public string ThemeName { get; set; }
        public bool EnableAnalytics { get; set; }
        public override string Text { get { return base.Text; } set { base.Text = Markup.Strip(value); } }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public TextImageRelation TextImageRelation { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadButton : Button, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement { Owner = this }); } }
        public string ThemeName { get; set; }
        public bool EnableAnalytics { get; set; }
        public override string Text { get { return base.Text; } set { base.Text = Markup.Strip(value); } }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public event ScreenTipNeededEventHandler ScreenTipNeeded;
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Button that drops its menu items down under itself after raising Click.</summary>
    public partial class RadDropDownButton : RadButton
    {
        public RadDropDownButton() { Items = new RadItemOwnerCollection(); }
        public RadItemOwnerCollection Items { get; }
        public string SvgImageXml { get; set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Items.Count > 0) RadMenuItemBase.BuildStrip(Items).Show(this, new Point(0, Height));
        }
    }

    public partial class RadTextBox : TextBox, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement { Owner = this }); } }
        public string ThemeName { get; set; }
        public bool EnableAnalytics { get; set; }
        public string NullText { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadCheckBox : CheckBox, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement { Owner = this }); } }
        public string ThemeName { get; set; }
        public bool EnableAnalytics { get; set; }
        public bool IsChecked { get { return Checked; } }
        public ToggleState ToggleState { get { return (ToggleState)(int)CheckState; } set { CheckState = (CheckState)(int)value; } }
        public event StateChangedEventHandler ToggleStateChanged;
        protected override void OnCheckStateChanged(EventArgs e) { base.OnCheckStateChanged(e); ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState)); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadRadioButton : RadioButton, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement { Owner = this }); } }
        public string ThemeName { get; set; }
        public bool EnableAnalytics { get; set; }
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value == CheckState.Checked; } }
        public ToggleState ToggleState { get { return Checked ? ToggleState.On : ToggleState.Off; } set { Checked = value == ToggleState.On; } }
        public event EventHandler CheckStateChanged;
        public event StateChangedEventHandler ToggleStateChanged;
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckStateChanged?.Invoke(this, e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadPanel : Panel, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement { Owner = this }); } }
        public string ThemeName { get; set; }
        public bool EnableAnalytics { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadScrollablePanel : RadPanel
    {
        public RadScrollablePanel() { PanelContainer = new Panel { Dock = DockStyle.Fill, AutoScroll = true }; Controls.Add(PanelContainer); }
        public Panel PanelContainer { get; }
    }

    public partial class RadSeparator : Control, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement { Owner = this }); } }
        public string ThemeName { get; set; }
        public Orientation Orientation { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Orientation == Orientation.Horizontal) e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2);
            else e.Graphics.DrawLine(SystemPens.ControlDark, Width / 2, 0, Width / 2, Height);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Owner-drawn bar: Value1 of Maximum filled, Text centred.</summary>
    public partial class RadProgressBar : Control, ISupportInitialize
    {
        private RootRadElement root; private int value1, maximum = 100, minimum;
        public RadProgressBar() { DoubleBuffered = true; }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement { Owner = this }); } }
        public string ThemeName { get; set; }
        public bool ShowProgressIndicators { get; set; }
        public int Value1 { get { return value1; } set { value1 = value; Invalidate(); } }
        public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }
        public int Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int range = Math.Max(1, maximum - minimum);
            int w = (int)((long)Width * Math.Max(0, Math.Min(range, value1 - minimum)) / range);
            e.Graphics.FillRectangle(Brushes.SteelBlue, 0, 0, w, Height);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadTrackBar : TrackBar, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement { Owner = this }); } }
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class SplitterElement : VisualElement
    {
        public SplitterElement() { BackgroundFill = new FillPrimitive(); }
        public FillPrimitive BackgroundFill { get; }
    }

    public partial class RadSplitContainer : SplitContainer
    {
        private RadElement element;
        public RadElement SplitContainerElement { get { if (element == null) { element = new RadElement(); element.Children.Add(new SplitterElement()); } return element; } }
        public System.Collections.Generic.IEnumerable<SplitterElement> Splitters { get { foreach (var c in SplitContainerElement.Children) yield return (SplitterElement)c; } }
        public RadElement GetChildAt(int index) { return SplitContainerElement.GetChildAt(index); }
        public string ThemeName { get; set; }
    }

    public partial class RadRibbonFormBehavior : Component { public bool AllowTheming { get; set; } }

    public partial class AlertContentElement : LightVisualElement { }
    public partial class RadDesktopAlertElement : LightVisualElement
    {
        public RadDesktopAlertElement() { ContentElement = new AlertContentElement(); }
        public AlertContentElement ContentElement { get; }
    }
    public partial class DesktopAlertPopup
    {
        public DesktopAlertPopup() { AlertElement = new RadDesktopAlertElement(); AutoClose = true; }
        public RadDesktopAlertElement AlertElement { get; }
        public bool ShowPinButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool AutoClose { get; set; }
    }

    /// <summary>Shows a borderless top-most window at the bottom right of the screen, closed after AutoCloseDelay seconds.</summary>
    public partial class RadDesktopAlert : Component
    {
        public RadDesktopAlert() { Popup = new DesktopAlertPopup(); AutoCloseDelay = 10; }
        public RadDesktopAlert(IContainer container) : this() { container?.Add(this); }
        public DesktopAlertPopup Popup { get; }
        public Image ContentImage { get; set; }
        public string CaptionText { get; set; }
        public string ContentText { get; set; }
        public FadeAnimationType FadeAnimationType { get; set; }
        public bool AutoSize { get; set; }
        public int AutoCloseDelay { get; set; }
        public void Show()
        {
            var f = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, TopMost = true, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Size = new Size(330, 120), Text = CaptionText };
            f.Controls.Add(new Label { Dock = DockStyle.Fill, Text = Markup.Strip(ContentText), Image = ContentImage, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Font = Popup.AlertElement.ContentElement.Font ?? Control.DefaultFont });
            var wa = Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(wa.Right - f.Width, wa.Bottom - f.Height);
            if (Popup.AutoClose)
            {
                var t = new Timer { Interval = Math.Max(1, AutoCloseDelay) * 1000 };
                t.Tick += (s, e) => { t.Dispose(); f.Close(); };
                t.Start();
            }
            f.Show();
        }
    }
}
