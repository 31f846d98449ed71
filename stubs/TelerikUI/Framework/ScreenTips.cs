// Stands in for tool tips, screen tips and style settings of Telerik UI for WinForms: tips are shown with a
// WinForms ToolTip on the element's control.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls
{
    /// <summary>A property value given by a theme or style rather than set locally.</summary>
    public interface IPropertySetting
    {
        RadProperty Property { get; }
        object Value { get; }
    }

    /// <summary>The mouse and keyboard handling of a control's element tree.</summary>
    public partial class ComponentInputBehavior { }

    public partial class RadObject
    {
        /// <summary>Applies a style value; it becomes the property's default and a local value still wins.</summary>
        protected internal virtual ValueUpdateResult AddStylePropertySetting(IPropertySetting setting)
        {
            return this.SetDefaultValueOverride(setting.Property, setting.Value);
        }
    }

    public partial class RadElement
    {
        private ToolTip screenTipToolTip;

        public virtual RadScreenTipElement ScreenTip { get; set; }

        /// <summary>Whether the element shows its screen tip when the mouse rests on it.</summary>
        protected virtual bool OnShowScreenTip(ComponentInputBehavior inputBehavior) { return this.ScreenTip != null; }

        public void HideScreenTip()
        {
            Control control = this.ElementTree != null ? this.ElementTree.Control : null;
            if (this.screenTipToolTip != null && control != null) { this.screenTipToolTip.Hide(control); }
        }

        /// <summary>The element's font at the given DPI height factor.</summary>
        public Font GetScaledFont(float scale)
        {
            VisualElement visual = this as VisualElement;
            return this.GetScaledFont(scale, visual != null ? visual.Font : Control.DefaultFont);
        }

        /// <summary>The font at the given DPI height factor.</summary>
        public Font GetScaledFont(float scale, Font font)
        {
            return scale == 1f || font == null ? font : new Font(font.FontFamily, font.Size * scale, font.Style, font.Unit);
        }

        /// <summary>Shows the screen tip's texts next to the element, offset as the arguments say.</summary>
        public void ShowScreenTip(ScreenTipNeededEventArgs e)
        {
            Control control = this.ElementTree != null ? this.ElementTree.Control : null;
            RadOffice2007ScreenTipElement tip = this.ScreenTip as RadOffice2007ScreenTipElement;
            if (control == null || tip == null) { return; }
            if (this.screenTipToolTip == null) { this.screenTipToolTip = new ToolTip { InitialDelay = e.Delay }; }
            this.screenTipToolTip.ToolTipTitle = tip.CaptionVisible ? tip.CaptionLabel.Text : string.Empty;
            string text = tip.MainTextLabel.Text + (tip.FooterVisible ? Environment.NewLine + tip.FooterTextLabel.Text : string.Empty);
            Point location = control.PointToClient(new Point(e.Offset.Width, e.Offset.Height));
            this.screenTipToolTip.Show(text, control, location);
        }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>A screen tip with a caption, a main text and a footer.</summary>
    public partial class RadOffice2007ScreenTipElement : RadScreenTipElement
    {
        private readonly LightVisualElement captionLabel = new LightVisualElement();
        private readonly LightVisualElement mainTextLabel = new LightVisualElement();
        private readonly LightVisualElement footerTextLabel = new LightVisualElement();

        public RadOffice2007ScreenTipElement()
        {
            this.Children.Add(this.captionLabel);
            this.Children.Add(this.mainTextLabel);
            this.Children.Add(this.footerTextLabel);
        }

        public LightVisualElement CaptionLabel { get { return this.captionLabel; } }
        public LightVisualElement MainTextLabel { get { return this.mainTextLabel; } }
        public LightVisualElement FooterTextLabel { get { return this.footerTextLabel; } }
        public bool CaptionVisible { get { return this.captionLabel.Visibility == ElementVisibility.Visible; } set { this.captionLabel.Visibility = value ? ElementVisibility.Visible : ElementVisibility.Collapsed; } }
        public bool FooterVisible { get { return this.footerTextLabel.Visibility == ElementVisibility.Visible; } set { this.footerTextLabel.Visibility = value ? ElementVisibility.Visible : ElementVisibility.Collapsed; } }
    }

    /// <summary>A tool tip for an element, shown on the element's control for a given time.</summary>
    public partial class RadToolTip
    {
        private readonly RadElement owner;
        private readonly ToolTip toolTip = new ToolTip();

        public RadToolTip(RadElement owner) { this.owner = owner; }

        public bool Active { get; private set; }

        public void Show(string text, Point screenLocation, int duration)
        {
            Control control = this.owner.ElementTree != null ? this.owner.ElementTree.Control : null;
            if (control == null) { return; }
            this.toolTip.Show(text, control, control.PointToClient(screenLocation), duration);
            this.Active = true;
        }

        public void Hide()
        {
            Control control = this.owner.ElementTree != null ? this.owner.ElementTree.Control : null;
            if (control != null) { this.toolTip.Hide(control); }
            this.Active = false;
        }

        public void Dispose() { this.toolTip.Dispose(); }
    }

}

namespace Telerik.WinControls.Drawing { internal static class DrawingNamespace { } }

namespace Telerik.WinControls
{
    public partial class RadControl
    {
        public virtual event ToolTipTextNeededEventHandler ToolTipTextNeeded;
        public virtual event ScreenTipNeededEventHandler ScreenTipNeeded;
    }
}
