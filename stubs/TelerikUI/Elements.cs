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
    [Flags] public enum ValueResetFlags { None = 0, Local = 1, Style = 2, Animation = 4, All = 7 }
    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    public partial class RadObject
    {
        public ValueUpdateResult ResetValue(RadProperty property, ValueResetFlags flags) { return ResetValue(property); }
    }

    public partial class RadElement
    {
        public RadElement GetChildAt(int index) { return Children[index]; }
        public void SetThemeValueOverride(RadProperty property, object value, string state, Type elementType) { }
    }

    /// <summary>Root element of a Windows Forms based control: its size and screen points are the control's.</summary>
    public partial class RootRadElement
    {
        internal Control Owner;
        public bool ApplyShapeToControl { get; set; }
        public new Size Size { get { return Owner != null ? Owner.Size : base.Size; } }
        public new Point PointToScreen(Point p) { return Owner != null ? Owner.PointToScreen(p) : p; }
    }

    public partial class ComponentThemableElementTree
    {
        private readonly Func<Point, RadElement> hitTest;
        public ComponentThemableElementTree(Func<Point, RadElement> hitTest) { this.hitTest = hitTest; }
    }

    public partial class CircleShape : ElementShape
    {
        public override GraphicsPath CreatePath(Rectangle bounds) { var p = new GraphicsPath(); p.AddEllipse(bounds); return p; }
    }

    public partial class ToolTipTextNeededEventArgs
    {
        public ToolTipTextNeededEventArgs(string toolTipText) { ToolTipText = toolTipText; }
    }

    /// <summary>Message box form with the named label and buttons the callers colour before Show.</summary>
    public partial class RadMessageBoxForm : Form
    {
        internal readonly Label Label1 = new Label { Name = "radLabel1", AutoSize = true, Location = new Point(60, 12) };
        internal readonly Button[] Buttons = new Button[3];
        internal readonly PictureBox Icon1 = new PictureBox { Location = new Point(12, 12), Size = new Size(36, 36), SizeMode = PictureBoxSizeMode.StretchImage };
        public RadMessageBoxForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog; MaximizeBox = false; MinimizeBox = false; StartPosition = FormStartPosition.CenterParent;
            AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; ShowInTaskbar = false;
            // The label and buttons are the form's own children: callers reach them as Controls["radLabel1"/"radButton1"...].
            for (int i = 2; i >= 0; i--) { Buttons[i] = new Button { Name = "radButton" + (i + 1), Width = 90 }; Controls.Add(Buttons[i]); }
            Controls.Add(Label1); Controls.Add(Icon1);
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
            int x = Math.Max(f.Label1.Right, 300), top = Math.Max(f.Label1.Bottom, f.Icon1.Bottom) + 12;
            for (int i = results.Length - 1; i >= 0; i--) { x -= 96; f.Buttons[i].Location = new Point(x, top); }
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

namespace Telerik.WinControls.Primitives
{
    public partial class FillPrimitive : VisualElement
    {
        public static readonly RadProperty GradientStyleProperty = RadProperty.Register("GradientStyle", typeof(GradientStyles), typeof(FillPrimitive), new RadElementPropertyMetadata(GradientStyles.Linear));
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
