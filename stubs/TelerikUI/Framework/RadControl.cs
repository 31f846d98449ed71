// Stands in for RadControl, theming services, localization providers and layout helpers of Telerik UI for WinForms:
// a Control that hosts an element tree, lays it out, paints it and routes mouse input to its elements.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public partial class ThemeNameChangedEventArgs : EventArgs
    {
        public ThemeNameChangedEventArgs(string oldThemeName, string newThemeName)
        {
            this.OldThemeName = oldThemeName;
            this.NewThemeName = newThemeName;
        }
        public string OldThemeName { get; private set; }
        public string NewThemeName { get; private set; }
    }

    public static partial class ThemeResolutionService
    {
        public const string TelerikWebUIFontName = "TelerikWebUI";
        public const string WebComponentsIconsFontName = "WebComponentsIcons";

        public static string ApplicationThemeName { get; set; }
        public static bool AllowAnimations { get; set; } = true;

        /// <summary>Sets the theme name on every themable control of the tree.</summary>
        public static void ApplyThemeToControlTree(Control control, string themeName)
        {
            System.Reflection.PropertyInfo property = control.GetType().GetProperty("ThemeName", typeof(string));
            if (property != null && property.CanWrite) { property.SetValue(control, themeName, null); }
            foreach (Control child in control.Controls) { ApplyThemeToControlTree(child, themeName); }
        }

        /// <summary>The installed font family of that name, or the generic sans serif family.</summary>
        public static FontFamily GetCustomFont(string fontName)
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                return fonts.Families.FirstOrDefault(f => f.Name == fontName) ?? FontFamily.GenericSansSerif;
            }
        }
    }

    public static partial class TelerikHelper
    {
        public static bool IsDarkTheme(string themeName)
        {
            return !string.IsNullOrEmpty(themeName) && (themeName.Contains("Dark") || themeName.Contains("Black") || themeName == "HighContrastBlack");
        }

        public static bool IsMaterialTheme(string themeName)
        {
            return !string.IsNullOrEmpty(themeName) && themeName.StartsWith("Material");
        }

        public static string GetThemeName(string themeName)
        {
            return string.IsNullOrEmpty(themeName) ? ThemeResolutionService.ApplicationThemeName : themeName;
        }

        public static bool IsInteger(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type == typeof(byte) || type == typeof(sbyte) || type == typeof(short) || type == typeof(ushort)
                || type == typeof(int) || type == typeof(uint) || type == typeof(long) || type == typeof(ulong);
        }

        public static bool IsNumericType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return IsInteger(type) || type == typeof(float) || type == typeof(double) || type == typeof(decimal);
        }

        public static void ProcessStart(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }

    /// <summary>Places a size inside a rectangle by a content alignment.</summary>
    public static partial class LayoutUtils
    {
        public static RectangleF Align(SizeF size, RectangleF bounds, ContentAlignment alignment)
        {
            return VAlign(size, HAlign(size, bounds, alignment), alignment);
        }

        public static RectangleF HAlign(SizeF size, RectangleF bounds, ContentAlignment alignment)
        {
            float x = bounds.X;
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) { x += (bounds.Width - size.Width) / 2f; }
            else if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) { x = bounds.Right - size.Width; }
            return new RectangleF(x, bounds.Y, size.Width, bounds.Height);
        }

        public static RectangleF VAlign(SizeF size, RectangleF bounds, ContentAlignment alignment)
        {
            float y = bounds.Y;
            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) { y += (bounds.Height - size.Height) / 2f; }
            else if ((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) { y = bounds.Bottom - size.Height; }
            return new RectangleF(bounds.X, y, bounds.Width, size.Height);
        }
    }

    public partial class RootRadElement
    {
        public bool UseDefaultDisabledPaint { get; set; }
    }
}

namespace Telerik.WinControls.Localization
{
    /// <summary>Gives the strings of a component; the current provider is created on first use.</summary>
    public abstract partial class LocalizationProvider<T> where T : LocalizationProvider<T>, new()
    {
        private static T currentProvider;

        public static T CurrentProvider
        {
            get { return currentProvider ?? (currentProvider = new T()); }
            set { currentProvider = value; }
        }

        public abstract string GetLocalizedString(string id);

        /// <summary>The plainest text for a string id: its words, e.g. "ImageEditorDialogOkButton" gives "Image Editor Dialog Ok Button".</summary>
        protected static string FromId(string id)
        {
            return Regex.Replace(id ?? string.Empty, "(?<=[a-z0-9])(?=[A-Z])", " ").Trim();
        }
    }
}

namespace Telerik.WinControls.UI
{
    public partial class RadPictureBoxLocalizationProvider : Localization.LocalizationProvider<RadPictureBoxLocalizationProvider>
    {
        public override string GetLocalizedString(string id) { return FromId(id); }
    }

    public partial class RadFilterViewLocalizationProvider : Localization.LocalizationProvider<RadFilterViewLocalizationProvider>
    {
        public override string GetLocalizedString(string id) { return FromId(id); }
    }

}

namespace Telerik.WinControls
{
    /// <summary>A control hosting an element tree: lays it out to the client area, paints it and routes mouse input.</summary>
    public partial class RadControl : Control, ISupportInitialize
    {
        private readonly RootRadElement rootElement;
        private readonly ComponentThemableElementTree elementTree;
        private string themeName;
        private string themeClassName;
        private RadElement hovered;
        private RadElement pressed;

        public RadControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.rootElement = this.CreateRootElement();
            this.elementTree = new ComponentThemableElementTree(this, this.rootElement);
            this.rootElement.SetElementTree(this.elementTree);
            this.CreateChildItems(this.rootElement);
            this.rootElement.Load();
        }

        /// <summary>Whether built-in icons are taken from their SVG versions.</summary>
        public static bool EnableSvgImages { get; set; } = true;

        public RootRadElement RootElement { get { return this.rootElement; } }
        public bool IsLoaded { get { return this.rootElement.ElementState == ElementState.Loaded; } }
        public bool IsDesignMode { get { return this.DesignMode; } }
        public ComponentThemableElementTree ElementTree { get { return this.elementTree; } }

        /// <summary>The class name themes are looked up by.</summary>
        public virtual string ThemeClassName { get { return this.themeClassName ?? this.GetType().FullName; } set { this.themeClassName = value; } }

        /// <summary>
        /// Whether UI Automation requests are served: this stand-in never hands a root provider to UI Automation
        /// (Mono has none), so there are none to serve.
        /// </summary>
        public bool CanHandleUIAutomationRequests { get { return false; } }

        public string ThemeName
        {
            get { return this.themeName; }
            set
            {
                if (this.themeName == value) { return; }
                ThemeNameChangedEventArgs e = new ThemeNameChangedEventArgs(this.themeName, value);
                this.themeName = value;
                this.elementTree.ThemeName = value;
                this.OnThemeNameChanged(e);
            }
        }

        protected virtual RootRadElement CreateRootElement() { return new RootRadElement(); }
        protected virtual void CreateChildItems(RadElement parent) { }
        protected virtual void OnThemeNameChanged(ThemeNameChangedEventArgs e) { }

        /// <summary>Whether the designer saves a property of the root element: only when it has a local value.</summary>
        protected virtual bool ShouldSerializeProperty(RadProperty property) { return this.rootElement.IsLocalValue(property); }

        /// <summary>Whether an element's property has a local value the designer should save.</summary>
        protected bool ShouldSerializeProperty(RadProperty property, RadObject element) { return element.IsLocalValue(property); }

        protected void ResetProperty(RadProperty property, RadObject element) { element.ResetValue(property); }

        protected virtual void ProcessAutoSizeChanged(bool value) { this.rootElement.AutoSize = value; }

        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { if (base.AutoSize != value) { base.AutoSize = value; this.ProcessAutoSizeChanged(value); } }
        }

        public virtual void BeginInit() { this.IsInitializing = true; }
        public virtual void EndInit() { this.IsInitializing = false; this.LoadElementTree(); }

        public void LoadElementTree() { this.LoadElementTree(this.ClientSize); }

        public void LoadElementTree(Size desiredSize)
        {
            this.rootElement.Load();
            this.OnLoad(desiredSize);
            this.PerformLayout();
        }

        protected virtual void OnLoad(Size desiredSize) { }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            this.rootElement.Measure(this.ClientSize);
            this.rootElement.Arrange(new RectangleF(PointF.Empty, this.ClientSize));
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.rootElement.Paint(e.Graphics);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            RadElement element = this.rootElement.GetElementAtPoint(e.Location);
            if (element != this.hovered)
            {
                if (this.hovered != null) { this.hovered.CallOnMouseLeave(EventArgs.Empty); }
                this.hovered = element;
                if (element != null) { element.CallOnMouseEnter(EventArgs.Empty); }
            }
            if (element != null) { element.CallOnMouseMove(e); }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (this.hovered != null) { this.hovered.CallOnMouseLeave(e); this.hovered = null; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.pressed = this.rootElement.GetElementAtPoint(e.Location);
            if (this.pressed != null) { this.pressed.CallOnMouseDown(e); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            RadElement element = this.rootElement.GetElementAtPoint(e.Location);
            if (this.pressed != null)
            {
                this.pressed.CallOnMouseUp(e);
                if (element == this.pressed) { element.CallDoClick(e); }
            }
            this.pressed = null;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            RadElement element = this.rootElement.GetElementAtPoint(e.Location);
            if (element != null) { element.CallOnMouseWheel(e); }
        }
    }
}
