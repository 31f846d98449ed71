// Stands in for the simple controls of Telerik UI for WinForms: most Rad controls are the nearest Windows Forms
// control, with the few Telerik-named members mapped onto it; the label, button, text box, check box and radio
// button are RadControls hosting their element.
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

    /// <summary>A label element: text and image laid out in its bounds, the text wrapped.</summary>
    public partial class RadLabelElement : LightVisualElement
    {
        public RadLabelElement() { TextWrap = true; TextAlignment = ContentAlignment.TopLeft; }
    }

    /// <summary>A RadControl hosting its label element, which paints the text; the control's colours and font are the element's.</summary>
    public partial class RadLabel : RadControl
    {
        private RadLabelElement labelElement;
        public RadLabel() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); labelElement.Font = Font; labelElement.ForeColor = ForeColor; }
        protected override void CreateChildItems(RadElement parent) { base.CreateChildItems(parent); labelElement = new RadLabelElement(); parent.Children.Add(labelElement); }
        public RadLabelElement LabelElement { get { return labelElement; } }
        public bool EnableAnalytics { get; set; }
        public bool UseMnemonic { get { return labelElement.UseMnemonic; } set { labelElement.UseMnemonic = value; } }
        public override string Text { get { return base.Text; } set { base.Text = Markup.Strip(value); } }
        public ContentAlignment TextAlignment { get { return labelElement.TextAlignment; } set { labelElement.TextAlignment = value; } }
        public ContentAlignment ImageAlignment { get { return labelElement.ImageAlignment; } set { labelElement.ImageAlignment = value; } }
        public TextImageRelation TextImageRelation { get { return labelElement.TextImageRelation; } set { labelElement.TextImageRelation = value; Invalidate(); } }
        public Image Image { get { return labelElement.Image; } set { labelElement.Image = value; } }
        protected override void OnTextChanged(EventArgs e) { labelElement.Text = Text; base.OnTextChanged(e); }
        protected override void OnFontChanged(EventArgs e) { labelElement.Font = Font; base.OnFontChanged(e); }
        protected override void OnForeColorChanged(EventArgs e) { labelElement.ForeColor = ForeColor; base.OnForeColorChanged(e); }
    }

    /// <summary>A RadControl hosting its button element, which paints the fill, border, image and text; a click (or Space/Enter) raises Click.</summary>
    public partial class RadButton : RadControl
    {
        private RadButtonElement buttonElement;
        public RadButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            buttonElement.DrawFill = true; buttonElement.DrawBorder = true;
            buttonElement.TextAlignment = ContentAlignment.MiddleCenter; buttonElement.ImageAlignment = ContentAlignment.MiddleCenter;
            buttonElement.Font = Font; buttonElement.ForeColor = ForeColor; buttonElement.BackColor = BackColor;
        }
        protected override void CreateChildItems(RadElement parent) { base.CreateChildItems(parent); buttonElement = new RadButtonElement(); parent.Children.Add(buttonElement); }
        public RadButtonElement ButtonElement { get { return buttonElement; } }
        public bool EnableAnalytics { get; set; }
        public bool UseMnemonic { get { return buttonElement.UseMnemonic; } set { buttonElement.UseMnemonic = value; } }
        public override string Text { get { return base.Text; } set { base.Text = Markup.Strip(value); } }
        public ContentAlignment TextAlignment { get { return buttonElement.TextAlignment; } set { buttonElement.TextAlignment = value; } }
        public ContentAlignment ImageAlignment { get { return buttonElement.ImageAlignment; } set { buttonElement.ImageAlignment = value; } }
        public TextImageRelation TextImageRelation { get { return buttonElement.TextImageRelation; } set { buttonElement.TextImageRelation = value; Invalidate(); } }
        public Image Image { get { return buttonElement.Image; } set { buttonElement.Image = value; } }
        public event ScreenTipNeededEventHandler ScreenTipNeeded;
        public void PerformClick() { if (CanSelect) OnClick(EventArgs.Empty); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter) PerformClick(); }
        protected override void OnTextChanged(EventArgs e) { buttonElement.Text = Text; base.OnTextChanged(e); }
        protected override void OnFontChanged(EventArgs e) { buttonElement.Font = Font; base.OnFontChanged(e); }
        protected override void OnForeColorChanged(EventArgs e) { buttonElement.ForeColor = ForeColor; base.OnForeColorChanged(e); }
        protected override void OnBackColorChanged(EventArgs e) { buttonElement.BackColor = BackColor; base.OnBackColorChanged(e); }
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

    /// <summary>
    /// A RadControl hosting its text box element; the element's text box item hosts a Windows Forms TextBox, which
    /// fills the control as its child and does the editing: its text, text changes and keys are the control's.
    /// </summary>
    public partial class RadTextBox : RadControl
    {
        private RadTextBoxElement textBoxElement;
        public RadTextBox()
        {
            TextBox box = textBoxElement.TextBoxItem.HostedControl;
            box.Dock = DockStyle.Fill;
            box.TextChanged += (s, e) => OnTextChanged(e);
            box.KeyDown += (s, e) => OnKeyDown(e);
            box.KeyPress += (s, e) => OnKeyPress(e);
            box.KeyUp += (s, e) => OnKeyUp(e);
            Controls.Add(box);
        }
        protected override void CreateChildItems(RadElement parent) { base.CreateChildItems(parent); textBoxElement = new RadTextBoxElement(); parent.Children.Add(textBoxElement); }
        public RadTextBoxElement TextBoxElement { get { return textBoxElement; } }
        public bool EnableAnalytics { get; set; }
        public string NullText { get { return textBoxElement.TextBoxItem.NullText; } set { textBoxElement.TextBoxItem.NullText = value; } }
        public override string Text { get { return textBoxElement.TextBoxItem.Text; } set { textBoxElement.TextBoxItem.Text = value; } }
        public bool ReadOnly { get { return textBoxElement.TextBoxItem.ReadOnly; } set { textBoxElement.TextBoxItem.ReadOnly = value; } }
        public bool Multiline { get { return textBoxElement.TextBoxItem.Multiline; } set { textBoxElement.TextBoxItem.Multiline = value; } }
        public char PasswordChar { get { return textBoxElement.TextBoxItem.PasswordChar; } set { textBoxElement.TextBoxItem.PasswordChar = value; } }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); textBoxElement.TextBoxItem.HostedControl.Focus(); }
        protected override void OnBackColorChanged(EventArgs e) { textBoxElement.TextBoxItem.HostedControl.BackColor = BackColor; base.OnBackColorChanged(e); }
    }

    /// <summary>Paints a check box or radio glyph at the left of a toggle element and its text beside it.</summary>
    internal static class ToggleGlyph
    {
        internal static void Paint(LightVisualElement element, Telerik.WinControls.Paint.IGraphics graphics, bool radio, ToggleState state)
        {
            Graphics g = graphics.UnderlayGraphics;
            Rectangle client = element.GetClientRectangle(element.Size);
            Rectangle glyph = new Rectangle(client.X, client.Y + (client.Height - 13) / 2, 13, 13);
            ButtonState look = (state == ToggleState.On ? ButtonState.Checked : ButtonState.Normal) | (element.Enabled ? 0 : ButtonState.Inactive);
            if (radio) ControlPaint.DrawRadioButton(g, glyph, look);
            else if (state == ToggleState.Indeterminate) ControlPaint.DrawMixedCheckBox(g, glyph, ButtonState.Checked);
            else ControlPaint.DrawCheckBox(g, glyph, look);
            Rectangle text = new Rectangle(glyph.Right + 4, client.Y, Math.Max(0, client.Right - glyph.Right - 4), client.Height);
            TextRenderer.DrawText(g, element.Text, element.Font, text, element.Enabled ? element.ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine);
        }
    }

    public partial class RadCheckBoxElement
    {
        protected override void PaintContent(Telerik.WinControls.Paint.IGraphics graphics) { ToggleGlyph.Paint(this, graphics, false, ToggleState); }
    }

    public partial class RadRadioButtonElement
    {
        protected override void PaintContent(Telerik.WinControls.Paint.IGraphics graphics) { ToggleGlyph.Paint(this, graphics, true, ToggleState); }
    }

    /// <summary>A RadControl hosting its check box element: a click or Space toggles it, and the element's changes are raised by the control.</summary>
    public partial class RadCheckBox : RadControl
    {
        private RadCheckBoxElement checkBoxElement;
        public RadCheckBox() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); checkBoxElement.Font = Font; checkBoxElement.ForeColor = ForeColor; }
        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            checkBoxElement = new RadCheckBoxElement();
            checkBoxElement.ToggleStateChanged += (s, e) => ToggleStateChanged?.Invoke(this, e);
            checkBoxElement.CheckStateChanged += (s, e) => { CheckStateChanged?.Invoke(this, e); Invalidate(); };
            parent.Children.Add(checkBoxElement);
        }
        public RadCheckBoxElement ButtonElement { get { return checkBoxElement; } }
        public bool EnableAnalytics { get; set; }
        public bool IsChecked { get { return checkBoxElement.IsChecked; } set { checkBoxElement.IsChecked = value; } }
        public bool Checked { get { return checkBoxElement.IsChecked; } set { checkBoxElement.IsChecked = value; } }
        public CheckState CheckState { get { return checkBoxElement.CheckState; } set { checkBoxElement.CheckState = value; } }
        public ToggleState ToggleState { get { return checkBoxElement.ToggleState; } set { checkBoxElement.ToggleState = value; } }
        public event StateChangedEventHandler ToggleStateChanged;
        public event EventHandler CheckStateChanged;
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (e.KeyCode == Keys.Space) checkBoxElement.CallDoClick(e); }
        protected override void OnTextChanged(EventArgs e) { checkBoxElement.Text = Text; base.OnTextChanged(e); }
        protected override void OnFontChanged(EventArgs e) { checkBoxElement.Font = Font; base.OnFontChanged(e); }
        protected override void OnForeColorChanged(EventArgs e) { checkBoxElement.ForeColor = ForeColor; base.OnForeColorChanged(e); }
    }

    /// <summary>
    /// A RadControl hosting its radio button element: a click or Space checks it; when AutoCheck, checking it clears the
    /// other radio buttons of its parent control.
    /// </summary>
    public partial class RadRadioButton : RadControl
    {
        private RadRadioButtonElement radioElement;
        public RadRadioButton() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); radioElement.Font = Font; radioElement.ForeColor = ForeColor; }
        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            radioElement = new RadRadioButtonElement();
            radioElement.ToggleStateChanged += (s, e) =>
            {
                if (e.ToggleState == ToggleState.On && AutoCheck && Parent != null)
                    foreach (Control sibling in Parent.Controls) { RadRadioButton radio = sibling as RadRadioButton; if (radio != null && radio != this && radio.AutoCheck) radio.IsChecked = false; }
                ToggleStateChanged?.Invoke(this, e);
            };
            radioElement.CheckStateChanged += (s, e) => { CheckStateChanged?.Invoke(this, e); Invalidate(); };
            parent.Children.Add(radioElement);
        }
        public RadRadioButtonElement ButtonElement { get { return radioElement; } }
        public bool EnableAnalytics { get; set; }
        public bool AutoCheck { get; set; } = true;
        public bool UseMnemonic { get { return radioElement.UseMnemonic; } set { radioElement.UseMnemonic = value; } }
        public bool IsChecked { get { return radioElement.IsChecked; } set { radioElement.IsChecked = value; } }
        public bool Checked { get { return radioElement.IsChecked; } set { radioElement.IsChecked = value; } }
        public CheckState CheckState { get { return radioElement.CheckState; } set { radioElement.CheckState = value; } }
        public ToggleState ToggleState { get { return radioElement.ToggleState; } set { radioElement.ToggleState = value; } }
        public event EventHandler CheckStateChanged;
        public event StateChangedEventHandler ToggleStateChanged;
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (e.KeyCode == Keys.Space) radioElement.CallDoClick(e); }
        protected override void OnTextChanged(EventArgs e) { radioElement.Text = Text; base.OnTextChanged(e); }
        protected override void OnFontChanged(EventArgs e) { radioElement.Font = Font; base.OnFontChanged(e); }
        protected override void OnForeColorChanged(EventArgs e) { radioElement.ForeColor = ForeColor; base.OnForeColorChanged(e); }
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
