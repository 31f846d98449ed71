// Stands in for Telerik UI for WinForms types shared with the SELVETIA controls of this stand-in: the parts the
// fragments need (partial; the controls' parts live beside them).
namespace Telerik.WinControls.UI
{

    public partial class RadItemOwnerCollection : System.Collections.ObjectModel.Collection<Telerik.WinControls.RadItem>
    {
        public RadItemOwnerCollection() { }
        public RadItemOwnerCollection(Telerik.WinControls.RadElement owner) { this.Owner = owner; }

        /// <summary>The element the items become children of.</summary>
        public Telerik.WinControls.RadElement Owner { get; set; }
    }
}

namespace Telerik.WinControls.UI.Data
{
    public partial class PositionChangingEventArgs { }
}

namespace Telerik.WinControls.UI
{
    public partial class RadForm : System.Windows.Forms.Form
    {
        public void LoadElementTree() { this.PerformLayout(); }
    }
    public partial class RadButtonElement : LightVisualElement { }

    public partial class RadContextMenu : System.ComponentModel.Component
    {
        // (DropDown is a Telerik drop-down menu of menu item elements.)
        private readonly RadDropDownMenu dropDown = new RadDropDownMenu();
        public RadDropDownMenu DropDown { get { return this.dropDown; } }
    }
}

namespace Telerik.WinControls
{
    public partial class ScreenTipNeededEventArgs : System.EventArgs
    {
        public ScreenTipNeededEventArgs(RadItem item, System.Drawing.Size offset) { this.Item = item; this.Offset = offset; }
        public RadItem Item { get; private set; }
        public System.Drawing.Size Offset { get; private set; }
        public int Delay { get; set; }
    }

    public delegate void ScreenTipNeededEventHandler(object sender, ScreenTipNeededEventArgs e);

    public partial class ToolTipTextNeededEventArgs : System.EventArgs
    {
        public string ToolTipText { get; set; }
    }

    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);
}

namespace Telerik.WinControls.UI
{
    public partial class RadScreenTipElement : RadItem { }
}

namespace Telerik.WinControls.UI
{
    public partial class RadListDataItem : Telerik.WinControls.RadObject
    {
        // The RadObject base and Selected/VisualItem/IsVisible are the element-model parts the fragments' list automation reads.
        public static readonly Telerik.WinControls.RadProperty SelectedProperty = Telerik.WinControls.RadProperty.Register("Selected", typeof(bool), typeof(RadListDataItem),
            new Telerik.WinControls.RadPropertyMetadata(false));

        public bool Selected
        {
            get { return (bool)this.GetValue(SelectedProperty); }
            set { this.SetValue(SelectedProperty, value); }
        }

        private RadListVisualItem visualItem;
        public RadListVisualItem VisualItem { get { return this.visualItem ?? (this.visualItem = new RadListVisualItem { Text = this.Text }); } }
        public bool IsVisible { get; set; } = true;
    }

    public partial class RadCheckBoxElement : RadToggleButtonElement { }
    public partial class RadListVisualItem : LightVisualElement { }
    public partial class RadRadioButtonElement : RadToggleButtonElement { }
    public partial class RadMenuItemBase : LightVisualElement { }
    public partial class RadMenuItem : RadMenuItemBase { }
}

namespace Telerik.WinControls
{
    public static partial class RadMessageBox
    {
        public static System.Windows.Forms.DialogResult Show(System.Windows.Forms.IWin32Window owner, string text, string caption, System.Windows.Forms.MessageBoxButtons buttons)
        {
            return Show(owner, text, caption, buttons, RadMessageIcon.None);
        }
    }
}
