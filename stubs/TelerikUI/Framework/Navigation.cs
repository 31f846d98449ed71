// Stands in for navigation-button settings, item accessibility and usage analytics of Telerik UI for WinForms.
// Analytics is a plain stand-in: nothing is tracked or sent.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum ButtonsVisibility { Visible, VisibleOnMouseOver, HiddenWhenDisabled, Collapsed, None }
}

namespace Telerik.WinControls.CodedUI
{
    /// <summary>The accessibility object of an element: its text as name, its bounds on screen; subclasses describe more.</summary>
    public partial class RadItemAccessibleObject : AccessibleObject
    {
        private readonly RadItem owner;

        public RadItemAccessibleObject() { }
        public RadItemAccessibleObject(RadItem owner) { this.owner = owner; }

        public virtual object Owner { get { return this.owner; } }
        public RadElement OwnerElement { get { return this.owner; } }

        public override string Name
        {
            get { return this.owner != null ? this.owner.AccessibleName ?? this.owner.Text : base.Name; }
            set { if (this.owner != null) { this.owner.AccessibleName = value; } }
        }

        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                if (this.owner == null) { return base.Bounds; }
                Control control = this.owner.ElementTree != null ? this.owner.ElementTree.Control : null;
                System.Drawing.Rectangle r = this.owner.ControlBoundingRectangle;
                return control != null ? control.RectangleToScreen(r) : r;
            }
        }
    }
}

namespace Telerik.WinControls.Analytics
{
    public static partial class ControlTraceMonitor
    {
        /// <summary>Usage tracking is not part of this stand-in; the call does nothing.</summary>
        public static void TrackAtomicFeature(RadObject element, string feature, object value) { }
    }
}

namespace Telerik.Analytics.Enums { internal static class AnalyticsNamespace { } }
