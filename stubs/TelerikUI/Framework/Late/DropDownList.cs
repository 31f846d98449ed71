// Stands in for RadDropDownList of Telerik UI for WinForms (on a ComboBox, its items RadListDataItems), its element
// and the popup control base (a RadControl shown in a drop-down host; for the list it maps onto the combo box's own
// drop-down).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    /// <summary>A list of items shown in a drop-down; one may be selected.</summary>
    public partial class RadDropDownListElement : LightVisualElement
    {
        private readonly RadListElement listElement = new RadListElement();
        public RadListElement ListElement { get { return this.listElement; } }

        private readonly ObservableCollection<RadListDataItem> items = new ObservableCollection<RadListDataItem>();
        private int selectedIndex = -1;

        public RadDropDownListElement()
        {
            this.items.CollectionChanged += (s, e) => { if (this.selectedIndex >= this.items.Count) { this.SelectedIndex = -1; } };
        }

        public event Data.PositionChangedEventHandler SelectedIndexChanged;

        public ObservableCollection<RadListDataItem> Items { get { return this.items; } }

        public int SelectedIndex
        {
            get { return this.selectedIndex; }
            set
            {
                if (this.selectedIndex == value) { return; }
                this.selectedIndex = value;
                this.Text = this.SelectedItem != null ? this.SelectedItem.Text : string.Empty;
                if (this.SelectedIndexChanged != null) { this.SelectedIndexChanged(this, new Data.PositionChangedEventArgs(value)); }
            }
        }

        public RadListDataItem SelectedItem
        {
            get { return this.selectedIndex >= 0 && this.selectedIndex < this.items.Count ? this.items[this.selectedIndex] : null; }
            set { this.SelectedIndex = this.items.IndexOf(value); }
        }

        /// <summary>The value of the selected item; setting it selects the first item with that value (or none).</summary>
        public object SelectedValue
        {
            get { return this.SelectedItem != null ? this.SelectedItem.Value : null; }
            set { this.SelectedItem = this.items.FirstOrDefault(i => object.Equals(i.Value, value)); }
        }
    }

    public enum HorizontalPopupAlignment { LeftToLeft, LeftToRight, RightToLeft, RightToRight }
    public enum VerticalPopupAlignment { TopToTop, TopToBottom, BottomToTop, BottomToBottom }

    /// <summary>
    /// A popup: a RadControl hosting its root element, shown at a screen point in a drop-down host and closed by the
    /// user or by ClosePopup, with opening/closing events that can cancel. The drop-down list's popup is the combo
    /// box's own drop-down; its Width is the drop-down width.
    /// </summary>
    public partial class RadPopupControlBase : RadControl
    {
        internal ComboBox owner;
        private readonly RadElement ownerElement;
        private ToolStripDropDown host;

        public RadPopupControlBase() { }
        public RadPopupControlBase(RadElement owner) { this.ownerElement = owner; }

        public event CancelEventHandler PopupOpening;
        public event EventHandler PopupOpened;
        public event EventHandler<RadPopupClosingEventArgs> PopupClosing;
        public event EventHandler<RadPopupClosedEventArgs> PopupClosed;

        public RadElement OwnerElement { get { return this.ownerElement; } }
        public new int Width { get { return owner != null ? owner.DropDownWidth : base.Width; } set { if (owner != null) { owner.DropDownWidth = Math.Max(value, 1); } else { base.Width = value; } } }
        public bool AnimationEnabled { get; set; }
        public RadDirection DropDownAnimationDirection { get; set; }
        public PopupAnimationTypes AnimationType { get; set; }
        public HorizontalPopupAlignment HorizontalPopupAlignment { get; set; }
        public VerticalPopupAlignment VerticalPopupAlignment { get; set; }
        public bool IsPopupShown { get { return this.host != null && this.host.Visible; } }

        /// <summary>Shows the popup with its top left corner at a screen point, unless PopupOpening cancels.</summary>
        public void Show(Point screenLocation)
        {
            CancelEventArgs opening = new CancelEventArgs();
            if (this.PopupOpening != null) { this.PopupOpening(this, opening); }
            if (opening.Cancel) { return; }
            if (this.host == null)
            {
                this.host = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = false };
                this.host.Items.Add(new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false });
                this.host.Closing += this.Host_Closing;
                this.host.Closed += (s, e) => { if (this.PopupClosed != null) { this.PopupClosed(this, new RadPopupClosedEventArgs()); } };
            }
            this.host.Size = this.Size;
            this.host.Show(screenLocation);
            if (this.PopupOpened != null) { this.PopupOpened(this, EventArgs.Empty); }
        }

        public void ClosePopup(RadPopupCloseReason reason)
        {
            if (!this.IsPopupShown) { return; }
            this.host.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        private void Host_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            RadPopupClosingEventArgs closing = new RadPopupClosingEventArgs();
            if (this.PopupClosing != null) { this.PopupClosing(this, closing); }
            e.Cancel = closing.Cancel;
        }
    }

    public partial class AutoCompleteSuggestHelper
    {
        public RadDropDownListElement DropDownList { get; internal set; }
        public SuggestMode SuggestMode { get; set; }
    }
    public partial class RadDropDownListElement : LightVisualElement
    {
        internal ComboBox owner;
        public RadPopupControlBase Popup { get; internal set; }
        public RadTextBoxElement TextBox { get; internal set; }
        public AutoCompleteSuggestHelper AutoCompleteSuggest { get; internal set; }
        public Size DropDownMinSize { get; set; }
        public new Font Font { get { return owner?.Font; } set { if (owner != null) owner.Font = value; } }
    }

    public partial class RadDropDownList : ComboBox, ISupportInitialize
    {
        public RadDropDownList()
        {
            Items = new RadListDataItemCollection(this);
            DropDownListElement = new RadDropDownListElement { owner = this, Popup = new RadPopupControlBase { owner = this }, TextBox = new RadTextBoxElement { owner = this },
                AutoCompleteSuggest = new AutoCompleteSuggestHelper { DropDownList = new RadDropDownListElement() } };
            ListElement = new RadListElement { Items = Items };
        }
        public new RadListDataItemCollection Items { get; }
        public RadDropDownListElement DropDownListElement { get; }
        public RadListElement ListElement { get; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public bool EnableAnalytics { get; set; }
        public bool DropDownAnimationEnabled { get; set; }
        public bool EnableAlternatingItemColor { get; set; }
        public bool AutoSizeItems { get; set; }
        public SizingMode DropDownSizingMode { get; set; }
        public int DefaultItemsCountInDropDown { get { return MaxDropDownItems; } set { MaxDropDownItems = Math.Max(1, value); } }
        public new RadDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public new RadListDataItem SelectedItem { get { return base.SelectedItem as RadListDataItem; } set { base.SelectedItem = value; } }
        public bool IsPopupVisible { get { return DroppedDown; } }
        public void ShowDropDown() { DroppedDown = true; }
        public void CloseDropDown() { DroppedDown = false; }
        public new event Data.PositionChangedEventHandler SelectedIndexChanged;
        public event CancelEventHandler PopupOpening;
        public event VisualListItemFormattingEventHandler VisualListItemFormatting;
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); SelectedIndexChanged?.Invoke(this, new Data.PositionChangedEventArgs(SelectedIndex)); }
        protected override void OnDropDown(EventArgs e) { base.OnDropDown(e); PopupOpening?.Invoke(this, new CancelEventArgs()); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
