// Stands in for the element model of Telerik UI for WinForms (RadObject/RadElement/RadItem, property values
// that can be set and reset, shapes, themes, message box): plain objects that hold values and, where they
// front a Windows Forms control or item, push those values to it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum GradientStyles { Solid, Linear, Radial, Glass, OfficeGlass, OfficeGlassRect, Vista, Gel }
    [Flags] public enum ValueResetFlags { None = 0, Local = 1, Style = 2, Animation = 4, All = 7 }
    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    public partial class RadProperty
    {
        public RadProperty(string name, object defaultValue) { Name = name; DefaultValue = defaultValue; }
        public string Name { get; }
        public object DefaultValue { get; }
    }

    /// <summary>Holds locally set property values; ResetValue drops a local value so the default shows again.</summary>
    public partial class RadObject
    {
        private readonly Dictionary<RadProperty, object> values = new Dictionary<RadProperty, object>();
        public object GetValue(RadProperty property) { object v; return values.TryGetValue(property, out v) ? v : property.DefaultValue; }
        public void SetValue(RadProperty property, object value) { values[property] = value; OnPropertyChanged(property); }
        public bool IsLocal(RadProperty property) { return values.ContainsKey(property); }
        public void ResetValue(RadProperty property) { ResetValue(property, ValueResetFlags.Local); }
        public void ResetValue(RadProperty property, ValueResetFlags flags) { if (values.Remove(property)) OnPropertyChanged(property); }
        protected virtual void OnPropertyChanged(RadProperty property) { }
    }

    public partial class RadElement : RadObject
    {
        public static readonly RadProperty VisibilityProperty = new RadProperty("Visibility", ElementVisibility.Visible);
        public static readonly RadProperty EnabledProperty = new RadProperty("Enabled", true);
        public RadElement() { Children = new Collection<RadElement>(); }
        public Collection<RadElement> Children { get; }
        public RadElement GetChildAt(int index) { return Children[index]; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
        public Size Size { get; set; }
        public ContentAlignment Alignment { get; set; }
        public ElementVisibility Visibility { get { return (ElementVisibility)GetValue(VisibilityProperty); } set { SetValue(VisibilityProperty, value); } }
        public bool Enabled { get { return (bool)GetValue(EnabledProperty); } set { SetValue(EnabledProperty, value); } }
        public event EventHandler Click;
        public virtual void PerformClick() { OnClick(EventArgs.Empty); }
        protected virtual void OnClick(EventArgs e) { Click?.Invoke(this, e); }
        protected virtual Type ThemeEffectiveType { get { return GetType(); } }
        public void SetThemeValueOverride(RadProperty property, object value, string state, Type elementType) { }
    }

    public partial class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = new RadProperty("BackColor", Color.Empty);
        public static readonly RadProperty ForeColorProperty = new RadProperty("ForeColor", Color.Empty);
        public static readonly RadProperty FontProperty = new RadProperty("Font", null);
        public Color BackColor { get { return (Color)GetValue(BackColorProperty); } set { SetValue(BackColorProperty, value); } }
        public Color ForeColor { get { return (Color)GetValue(ForeColorProperty); } set { SetValue(ForeColorProperty, value); } }
        public Font Font { get { return (Font)GetValue(FontProperty); } set { SetValue(FontProperty, value); } }
    }

    public partial class RadItem : VisualElement
    {
        public static readonly RadProperty TextProperty = new RadProperty("Text", "");
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public string ToolTipText { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
    }

    public partial class RootRadElement : VisualElement
    {
        internal Control Owner;
        public Rectangle ControlBounds { get; set; }
        public bool ApplyShapeToControl { get; set; }
        public Size MinSize { get; set; }
        public bool StretchVertically { get; set; }
        public bool StretchHorizontally { get; set; }
        public new Size Size { get { return Owner != null ? Owner.Size : base.Size; } }
        public Point PointToScreen(Point p) { return Owner != null ? Owner.PointToScreen(p) : p; }
    }

    public partial class ComponentThemableElementTree
    {
        private readonly Func<Point, RadElement> hitTest;
        public ComponentThemableElementTree(Func<Point, RadElement> hitTest) { this.hitTest = hitTest; }
        public RadElement GetElementAtPoint(Point point) { return hitTest(point); }
    }

    public abstract partial class ElementShape { public abstract GraphicsPath CreatePath(Rectangle bounds); }
    public partial class CircleShape : ElementShape
    {
        public override GraphicsPath CreatePath(Rectangle bounds) { var p = new GraphicsPath(); p.AddEllipse(bounds); return p; }
    }

    public partial class ScreenTipNeededEventArgs : EventArgs
    {
        public ScreenTipNeededEventArgs(RadItem item) { Item = item; }
        public RadItem Item { get; }
    }
    public delegate void ScreenTipNeededEventHandler(object sender, ScreenTipNeededEventArgs e);

    public partial class ToolTipTextNeededEventArgs : EventArgs
    {
        public ToolTipTextNeededEventArgs(string toolTipText) { ToolTipText = toolTipText; }
        public string ToolTipText { get; set; }
    }
    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    /// <summary>Message box form with the named label and buttons the callers colour before Show.</summary>
    public partial class RadMessageBoxForm : Form
    {
        internal readonly Label Label1 = new Label { Name = "radLabel1", AutoSize = true, Location = new Point(60, 12) };
        internal readonly Button[] Buttons = new Button[3];
        internal readonly PictureBox Icon1 = new PictureBox { Location = new Point(12, 12), Size = new Size(36, 36), SizeMode = PictureBoxSizeMode.StretchImage };
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
        public RadMessageBoxForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog; MaximizeBox = false; MinimizeBox = false; StartPosition = FormStartPosition.CenterParent;
            AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; ShowInTaskbar = false;
            for (int i = 2; i >= 0; i--) { Buttons[i] = new Button { Name = "radButton" + (i + 1), Width = 90 }; buttonPanel.Controls.Add(Buttons[i]); }
            Controls.Add(Label1); Controls.Add(Icon1); Controls.Add(buttonPanel);
        }
    }

    public static partial class RadMessageBox
    {
        private static RadMessageBoxForm instance;
        public static RadMessageBoxForm Instance { get { if (instance == null || instance.IsDisposed) instance = new RadMessageBoxForm(); return instance; } }
        public static void SetThemeName(string themeName) { }
        public static DialogResult Show(string text) { return Show(null, text, "", MessageBoxButtons.OK, RadMessageIcon.None); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) { return Show(null, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            var f = Instance;
            DialogResult[] results;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                default: results = new[] { DialogResult.OK }; break;
            }
            for (int i = 0; i < 3; i++)
            {
                f.Buttons[i].Visible = i < results.Length;
                if (i < results.Length) { f.Buttons[i].DialogResult = results[i]; f.Buttons[i].Text = results[i].ToString(); }
            }
            f.Text = caption; f.Label1.Text = Markup.Strip(text);
            SystemIconFor(f.Icon1, icon);
            return f.ShowDialog(parent);
        }
        private static void SystemIconFor(PictureBox box, RadMessageIcon icon)
        {
            Icon i = icon == RadMessageIcon.Error ? SystemIcons.Error : icon == RadMessageIcon.Exclamation ? SystemIcons.Exclamation
                   : icon == RadMessageIcon.Question ? SystemIcons.Question : icon == RadMessageIcon.Info ? SystemIcons.Information : null;
            box.Visible = i != null; box.Image = i?.ToBitmap();
        }
    }

    /// <summary>Texts may carry the HTML-like markup (&lt;html&gt;, &lt;br&gt;, &lt;b&gt;…); shown here as plain text.</summary>
    public static class Markup
    {
        public static string Strip(string text)
        {
            if (text == null || text.IndexOf('<') < 0) return text;
            text = System.Text.RegularExpressions.Regex.Replace(text, "<br\\s*/?>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return System.Text.RegularExpressions.Regex.Replace(text, "<[^<>]*>", "");
        }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
}

namespace Telerik.WinControls.Primitives
{
    public partial class FillPrimitive : VisualElement
    {
        public static readonly RadProperty GradientStyleProperty = new RadProperty("GradientStyle", GradientStyles.Linear);
    }
}

namespace Telerik.WinControls.Data { internal static class NamespaceMarker { } }

namespace Telerik.WinControls.Themes
{
    public partial class ThemeComponent : Component { public string ThemeName { get; protected set; } }
    public partial class MaterialTealTheme : ThemeComponent { public MaterialTealTheme() { ThemeName = "MaterialTeal"; } }
    public partial class Office2007BlackTheme : ThemeComponent { public Office2007BlackTheme() { ThemeName = "Office2007Black"; } }
    public partial class FluentDarkTheme : ThemeComponent { public FluentDarkTheme() { ThemeName = "FluentDark"; } }
}

namespace Telerik.WinControls.Taskbar
{
    public enum TaskbarProgressState { NoProgress, Indeterminate, Normal, Error, Paused }
    /// <summary>No taskbar here: the state is kept only.</summary>
    public partial class RadTaskbarButton : Component { public TaskbarProgressState ProgressState { get; set; } }
}
