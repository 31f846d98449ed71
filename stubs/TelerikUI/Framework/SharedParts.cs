// Stands in for Telerik UI for WinForms types shared with the SELVETIA controls of this stand-in: the parts the
// fragments need (partial; the controls' parts live beside them).
namespace Telerik.WinControls.UI
{
    // Overlaps the SELVETIA part of RadItemOwnerCollection (base, insert/remove overrides) until both parts are compiled together.
    public partial class RadItemOwnerCollection : System.Collections.ObjectModel.Collection<Telerik.WinControls.RadItem>
    {
        public RadItemOwnerCollection() { }
        public RadItemOwnerCollection(Telerik.WinControls.RadElement owner) { this.Owner = owner; }

        /// <summary>The element the items become children of.</summary>
        public Telerik.WinControls.RadElement Owner { get; set; }

        protected override void InsertItem(int index, Telerik.WinControls.RadItem item)
        {
            base.InsertItem(index, item);
            if (this.Owner != null) { this.Owner.Children.Add(item); }
        }

        protected override void RemoveItem(int index)
        {
            Telerik.WinControls.RadItem item = this[index];
            base.RemoveItem(index);
            if (this.Owner != null) { this.Owner.Children.Remove(item); }
        }

        protected override void ClearItems()
        {
            if (this.Owner != null) { foreach (Telerik.WinControls.RadItem item in this) { this.Owner.Children.Remove(item); } }
            base.ClearItems();
        }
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
        // Overlaps the SELVETIA part of RadForm (ThemeName) until both parts are compiled together.
        public string ThemeName { get; set; }
        public void LoadElementTree() { this.PerformLayout(); }
    }
    public partial class ShapedForm : System.Windows.Forms.Form
    {
        // Overlaps the SELVETIA part of ShapedForm (BorderWidth, ThemeName) until both parts are compiled together.
        public int BorderWidth { get; set; }
        public string ThemeName { get; set; }
    }
    public partial class RadButton : System.Windows.Forms.Button, System.ComponentModel.ISupportInitialize
    {
        // Overlaps the SELVETIA part of RadButton (ISupportInitialize) until both parts are compiled together.
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }
    public partial class RadLabel : System.Windows.Forms.Label { }
    public partial class RadTextBox : System.Windows.Forms.TextBox { }
    public partial class RadRadioButton : System.Windows.Forms.RadioButton { }
    public partial class RadCheckBox : System.Windows.Forms.CheckBox { }
    public partial class RadButtonElement : LightVisualElement { }

    public partial class RadContextMenu : System.ComponentModel.Component
    {
        // (DropDown is a Telerik drop-down menu of menu item elements.)
        // Overlaps the SELVETIA part of RadContextMenu until both parts are compiled together.
        private readonly RadDropDownMenu dropDown = new RadDropDownMenu();
        public RadDropDownMenu DropDown { get { return this.dropDown; } }
        public string ThemeName { get; set; }
        public void Show(System.Drawing.Point point) { this.dropDown.Show(point); }
    }
}

namespace Telerik.WinControls.UI
{
    // Overlaps the SELVETIA StateChangedEventArgs/StateChangedEventHandler until both parts are compiled together.
    public partial class StateChangedEventArgs : System.EventArgs
    {
        public StateChangedEventArgs(Telerik.WinControls.Enumerations.ToggleState toggleState) { this.ToggleState = toggleState; }
        public Telerik.WinControls.Enumerations.ToggleState ToggleState { get; private set; }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);
}

namespace Telerik.WinControls
{
    // Overlap the SELVETIA parts (ScreenTipNeededEventArgs, ToolTipTextNeededEventArgs and their handlers) until both are compiled together.
    public partial class ScreenTipNeededEventArgs : System.EventArgs
    {
        public ScreenTipNeededEventArgs(RadElement item, System.Drawing.Size offset) { this.Item = item; this.Offset = offset; }
        public RadElement Item { get; private set; }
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
    // Overlaps the SELVETIA parts of these list and button types until both parts are compiled together.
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

        public RadListDataItem(string text) { this.Text = text; }
        public RadListDataItem(string text, object value) : this(text) { this.Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public override string ToString() { return this.Text; }
    }

    public partial class RadCheckBoxElement : RadToggleButtonElement { }
    public partial class RadListVisualItem : LightVisualElement { }
    public partial class RadRadioButtonElement : RadToggleButtonElement { }
    public partial class RadMenuItemBase : LightVisualElement { }
    public partial class RadMenuItem : RadMenuItemBase
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { this.Text = text; }
    }
}

namespace Telerik.WinControls.UI.Data
{
    public partial class PositionChangedEventArgs : System.EventArgs
    {
        public PositionChangedEventArgs(int position) { this.Position = position; }
        public int Position { get; private set; }
    }
}

namespace Telerik.WinControls
{
    // Overlap the SELVETIA RadMessageIcon and RadMessageBox.Show until both parts are compiled together.
    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    public static partial class RadMessageBox
    {
        public static System.Windows.Forms.DialogResult Show(System.Windows.Forms.IWin32Window owner, string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, ToIcon(icon));
        }

        public static System.Windows.Forms.DialogResult Show(System.Windows.Forms.IWin32Window owner, string text, string caption, System.Windows.Forms.MessageBoxButtons buttons)
        {
            return System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons);
        }

        public static System.Windows.Forms.DialogResult Show(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show(text, caption, buttons, ToIcon(icon));
        }

        private static System.Windows.Forms.MessageBoxIcon ToIcon(RadMessageIcon icon)
        {
            switch (icon)
            {
                case RadMessageIcon.Info: return System.Windows.Forms.MessageBoxIcon.Information;
                case RadMessageIcon.Question: return System.Windows.Forms.MessageBoxIcon.Question;
                case RadMessageIcon.Exclamation: return System.Windows.Forms.MessageBoxIcon.Exclamation;
                case RadMessageIcon.Error: return System.Windows.Forms.MessageBoxIcon.Error;
            }
            return System.Windows.Forms.MessageBoxIcon.None;
        }
    }
}
