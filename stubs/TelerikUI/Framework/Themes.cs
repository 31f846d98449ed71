// Stands in for theme value overrides of Telerik UI for WinForms: per-state property values ("" for the normal
// state, "MouseOver", "MouseDown") that become the element's defaults while it is in that state.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public partial class RadElement
    {
        private Dictionary<RadProperty, Dictionary<string, object>> themeOverrides;
        private int themeSuspendCount;

        public void SetThemeValueOverride(RadProperty property, object value, string state)
        {
            if (this.themeOverrides == null) { this.themeOverrides = new Dictionary<RadProperty, Dictionary<string, object>>(); }
            Dictionary<string, object> states;
            if (!this.themeOverrides.TryGetValue(property, out states)) { this.themeOverrides[property] = states = new Dictionary<string, object>(); }
            states[state ?? string.Empty] = value;
            this.ApplyThemeOverrides();
        }

        public void ResetThemeValueOverride(RadProperty property, string state)
        {
            Dictionary<string, object> states;
            if (this.themeOverrides != null && this.themeOverrides.TryGetValue(property, out states))
            {
                states.Remove(state ?? string.Empty);
                this.ApplyThemeOverrides();
            }
        }

        public void SuspendApplyOfThemeSettings() { this.themeSuspendCount++; }

        public void ResumeApplyOfThemeSettings()
        {
            if (this.themeSuspendCount > 0) { this.themeSuspendCount--; }
            this.ApplyThemeOverrides();
        }

        /// <summary>Sets, for each overridden property, the value of the current state (or of the normal state).</summary>
        private void ApplyThemeOverrides()
        {
            if (this.themeOverrides == null || this.themeSuspendCount > 0) { return; }
            string state = this.IsMouseDown ? "MouseDown" : this.IsMouseOver ? "MouseOver" : string.Empty;
            foreach (KeyValuePair<RadProperty, Dictionary<string, object>> entry in this.themeOverrides)
            {
                object value;
                if (entry.Value.TryGetValue(state, out value) || entry.Value.TryGetValue(string.Empty, out value))
                {
                    this.SetDefaultValueOverride(entry.Key, value);
                }
            }
        }

        partial void OnThemeStatePropertyChanged(RadPropertyChangedEventArgs e)
        {
            if (e.Property == IsMouseOverProperty || e.Property == IsMouseDownProperty) { this.ApplyThemeOverrides(); }
        }
    }

    public partial class RootRadElement
    {
        private bool defaultStretchHorizontally = true;
        private bool defaultStretchVertically = true;

        public Rectangle ControlBounds { get; set; }

        /// <summary>Remembers the current stretch settings as the ones the designer treats as default.</summary>
        public void SaveCurrentStretchModeAsDefault()
        {
            this.defaultStretchHorizontally = this.StretchHorizontally;
            this.defaultStretchVertically = this.StretchVertically;
        }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>The left (image), middle (text) and right parts a light visual element lays out.</summary>
    public partial class ImageAndTextLayoutPanel
    {
        private readonly ImageAndTextLayoutPart leftPart = new ImageAndTextLayoutPart();
        private readonly ImageAndTextLayoutPart rightPart = new ImageAndTextLayoutPart();
        public ImageAndTextLayoutPart LeftPart { get { return this.leftPart; } }
        public ImageAndTextLayoutPart RightPart { get { return this.rightPart; } }

        /// <summary>The rectangle the element's image and text are drawn in (empty: the element's client area).</summary>
        internal RectangleF ArrangedRectangle { get; private set; }
        public void Arrange(RectangleF finalRect) { this.ArrangedRectangle = finalRect; }
    }

    public partial class ImageAndTextLayoutPart
    {
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
    }

    public partial class LightVisualElement
    {
        public static readonly RadProperty BorderGradientStyleProperty = RadProperty.Register("BorderGradientStyle", typeof(GradientStyles), typeof(LightVisualElement),
            new RadElementPropertyMetadata(GradientStyles.Solid, ElementPropertyOptions.AffectsDisplay));

        private readonly ImageAndTextLayoutPanel layout = new ImageAndTextLayoutPanel();

        public ImageAndTextLayoutPanel Layout { get { return this.layout; } }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3 { get; set; }
        public Color BorderColor4 { get; set; }
        public float BorderGradientAngle { get; set; }
        public bool ClipText { get; set; }

        /// <summary>Border plus padding: the space between the element's edge and its content.</summary>
        public Padding GetClientOffset(bool includeBorder)
        {
            return Padding.Add(this.Padding, GetBorderThickness(this, !includeBorder));
        }
    }

    public partial class ShapedForm
    {
        public bool AllowResize { get; set; } = true;
    }
}
