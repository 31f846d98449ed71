// Stands in for RadDropDownList of Telerik UI for WinForms (a RadControl hosting a ComboBox, its items RadListDataItems), its element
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
        public RadArrowButtonElement ArrowButton { get; internal set; }
        public RadDropDownListEditableAreaElement EditableElement { get; internal set; }
        public Size DropDownMinSize { get; set; }
        public new Font Font { get { return owner?.Font; } set { if (owner != null) owner.Font = value; } }
        public bool IsPopupVisible { get { return owner != null && owner.DroppedDown; } }
    }

    /// <summary>
    /// A RadControl hosting its drop-down list element (editable area, text box and arrow button parts); the element's
    /// combo box, a child filling the control as a host item would, does the editing and the dropping down: its items,
    /// selection, text, clicks and drop-down are the control's.
    /// </summary>
    public partial class RadDropDownList : RadControl
    {
        private readonly ComboBox comboBox = new ComboBox { Dock = DockStyle.Fill };
        public RadDropDownList()
        {
            Items = new RadListDataItemCollection(comboBox);
            DropDownListElement = new RadDropDownListElement { owner = comboBox, Popup = new RadPopupControlBase { owner = comboBox }, TextBox = new RadTextBoxElement { owner = comboBox },
                AutoCompleteSuggest = new AutoCompleteSuggestHelper { DropDownList = new RadDropDownListElement() }, ArrowButton = new RadArrowButtonElement(), EditableElement = new RadDropDownListEditableAreaElement() };
            DropDownListElement.Children.AddRange(DropDownListElement.EditableElement, DropDownListElement.TextBox, DropDownListElement.ArrowButton);
            RootElement.Children.Add(DropDownListElement);
            ListElement = new RadListElement { Items = Items };
            comboBox.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, new Data.PositionChangedEventArgs(comboBox.SelectedIndex));
            comboBox.TextChanged += (s, e) => OnTextChanged(e);
            comboBox.Click += (s, e) => OnClick(e);
            comboBox.DropDown += (s, e) => { PopupOpening?.Invoke(this, new CancelEventArgs()); PopupOpened?.Invoke(this, e); };
            comboBox.DropDownClosed += (s, e) => PopupClosed?.Invoke(this, new RadPopupClosedEventArgs());
            Controls.Add(comboBox);
        }
        public RadListDataItemCollection Items { get; }
        public RadDropDownListElement DropDownListElement { get; }
        public RadListElement ListElement { get; }
        public RadPopupControlBase Popup { get { return DropDownListElement.Popup; } }
        public bool EnableAnalytics { get; set; }
        public bool DropDownAnimationEnabled { get; set; }
        public bool EnableAlternatingItemColor { get; set; }
        public bool AutoSizeItems { get; set; }
        public SizingMode DropDownSizingMode { get; set; }
        public int MaxDropDownItems { get { return comboBox.MaxDropDownItems; } set { comboBox.MaxDropDownItems = value; } }
        public int DefaultItemsCountInDropDown { get { return comboBox.MaxDropDownItems; } set { comboBox.MaxDropDownItems = Math.Max(1, value); } }
        public AutoCompleteMode AutoCompleteMode { get { return comboBox.AutoCompleteMode; } set { comboBox.AutoCompleteMode = value; } }
        public RadDropDownStyle DropDownStyle
        {
            get { return comboBox.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { comboBox.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public override string Text { get { return comboBox.Text; } set { comboBox.Text = value; } }
        public string SelectedText { get { return comboBox.SelectedText; } set { comboBox.SelectedText = value; } }
        public object DataSource { get { return comboBox.DataSource; } set { comboBox.DataSource = value; } }
        public string DisplayMember { get { return comboBox.DisplayMember; } set { comboBox.DisplayMember = value; } }
        public string ValueMember { get { return comboBox.ValueMember; } set { comboBox.ValueMember = value; } }
        public object SelectedValue { get { return comboBox.SelectedValue; } set { comboBox.SelectedValue = value; } }
        public int SelectedIndex { get { return comboBox.SelectedIndex; } set { comboBox.SelectedIndex = value; } }
        public RadListDataItem SelectedItem { get { return comboBox.SelectedItem as RadListDataItem; } set { comboBox.SelectedItem = value; } }
        public bool IsPopupVisible { get { return comboBox.DroppedDown; } }
        public void ShowDropDown() { comboBox.DroppedDown = true; }
        public void CloseDropDown() { comboBox.DroppedDown = false; }
        public event Data.PositionChangedEventHandler SelectedIndexChanged;
        public event CancelEventHandler PopupOpening;
        public event EventHandler PopupOpened;
        public event EventHandler<RadPopupClosedEventArgs> PopupClosed;
        public event VisualListItemFormattingEventHandler VisualListItemFormatting;
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); comboBox.Focus(); }
        protected override void OnBackColorChanged(EventArgs e) { comboBox.BackColor = BackColor; base.OnBackColorChanged(e); }
    }
}
