// Stands in for the ribbon's items, menus and context menus of Telerik UI for WinForms: groups become captioned
// panels, button elements become real buttons, menus become ContextMenuStrips (the ribbon bar and page view are in
// Framework/Late).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public partial class LightVisualElement : RadItem
    {
        public static readonly RadProperty NumberOfColorsProperty = RadProperty.Register("NumberOfColors", typeof(int), typeof(LightVisualElement), new RadElementPropertyMetadata(2, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty GradientStyleProperty = RadProperty.Register("GradientStyle", typeof(GradientStyles), typeof(LightVisualElement), new RadElementPropertyMetadata(GradientStyles.Linear, ElementPropertyOptions.AffectsDisplay));
        public int NumberOfColors { get { return (int)GetValue(NumberOfColorsProperty); } set { SetValue(NumberOfColorsProperty, value); } }
        public GradientStyles GradientStyle { get { return (GradientStyles)GetValue(GradientStyleProperty); } set { SetValue(GradientStyleProperty, value); } }
    }

    /// <summary>Items of a group, menu or strip; tells its owner when it changes.</summary>
    public partial class RadItemOwnerCollection : Collection<RadItem>
    {
        public event EventHandler Changed;
        public void AddRange(params RadItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, RadItem item) { base.InsertItem(index, item); Owner?.Children.Add(item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { var item = this[index]; base.RemoveItem(index); Owner?.Children.Remove(item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { if (Owner != null) foreach (var item in this) Owner.Children.Remove(item); base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, RadItem item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A button element; each place it is shown gets a real Button kept in step with its values.</summary>
    public partial class RadButtonElement : LightVisualElement
    {
        private readonly List<ButtonBase> views = new List<ButtonBase>();
        protected virtual ButtonBase CreateButton() { return new Button(); }
        internal Control CreateView()
        {
            var b = CreateButton();
            b.AutoSize = true; b.MinimumSize = new Size(60, 70); b.Margin = new Padding(2); b.FlatStyle = FlatStyle.Flat; b.FlatAppearance.BorderSize = 0;
            b.Click += (s, e) => OnViewClick((ButtonBase)s);
            b.Disposed += (s, e) => views.Remove((ButtonBase)s);
            views.Add(b); Sync(b);
            return b;
        }
        protected virtual void OnViewClick(ButtonBase view) { PerformClick(); }
        protected IEnumerable<ButtonBase> Views { get { return views; } }
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e) { base.OnPropertyChanged(e); foreach (var v in views.ToArray()) Sync(v); }
        protected virtual void Sync(ButtonBase b)
        {
            b.Text = Markup.Strip(Text); b.Image = Image; b.Enabled = Enabled; b.Visible = Visibility == ElementVisibility.Visible;
            b.TextImageRelation = TextImageRelation == 0 ? TextImageRelation.ImageAboveText : TextImageRelation;
            if (BackColor != Color.Empty) b.BackColor = BackColor;
        }
    }

    public partial class RadImageButtonElement : RadButtonElement { }

    public partial class RadToggleButtonElement : RadButtonElement
    {
        protected override ButtonBase CreateButton() { return new CheckBox { Appearance = Appearance.Button, AutoCheck = false }; }
        public RadToggleButtonElement() { CheckStateChanged += (s, e) => { foreach (var v in Views.ToArray()) Sync(v); }; }
        protected override void Sync(ButtonBase b) { base.Sync(b); ((CheckBox)b).Checked = ToggleState == ToggleState.On; }
    }

    public partial class RadCheckBoxElement : RadToggleButtonElement
    {
        protected override ButtonBase CreateButton() { return new CheckBox { AutoCheck = false }; }
    }

    /// <summary>Raises Click, then DropDownOpening, then drops its Items down under the button.</summary>
    public partial class RadDropDownButtonElement : RadButtonElement
    {
        public RadDropDownButtonElement() { Items = new RadItemOwnerCollection(); }
        public RadItemOwnerCollection Items { get; }
        public event CancelEventHandler DropDownOpening;
        protected override void OnViewClick(ButtonBase view) { PerformClick(); ShowDropDown(view); }
        public void ShowDropDown() { ShowDropDown(Views.FirstOrDefault(v => v.IsHandleCreated && v.Visible)); }
        private void ShowDropDown(Control at)
        {
            var e = new CancelEventArgs();
            DropDownOpening?.Invoke(this, e);
            if (e.Cancel || Items.Count == 0) return;
            var strip = RadMenuItemBase.BuildStrip(Items);
            if (at != null) strip.Show(at, new Point(0, at.Height)); else strip.Show(Cursor.Position);
        }
    }

    public partial class RadMenuItemBase : LightVisualElement
    {
        internal static ContextMenuStrip BuildStrip(IEnumerable<RadItem> items)
        {
            var strip = new ContextMenuStrip();
            Fill(strip.Items, items);
            return strip;
        }
        internal static void Fill(ToolStripItemCollection target, IEnumerable<RadItem> items)
        {
            target.Clear();
            foreach (var item in items)
            {
                if (item.Visibility != ElementVisibility.Visible) continue;
                if (item is RadMenuSeparatorItem) { target.Add(new ToolStripSeparator()); continue; }
                var m = item as RadMenuItem;
                var t = new ToolStripMenuItem(Markup.Strip(item.Text), m?.Image) { Enabled = item.Enabled, ToolTipText = m?.DescriptionText ?? item.ToolTipText };
                if (item.Font != null) t.Font = item.Font;
                t.Click += (s, e) => item.PerformClick();
                target.Add(t);
            }
        }
    }
    public partial class RadMenuItem : RadMenuItemBase
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
        public string DescriptionText { get; set; }
        public int ImageIndex { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
    }
    public partial class RadMenuSeparatorItem : RadMenuItemBase { }

    public partial class RadContextMenu : Component
    {
        public RadContextMenu() { Items = new RadItemOwnerCollection(); }
        public RadContextMenu(IContainer container) : this() { container?.Add(this); }
        public RadItemOwnerCollection Items { get; }
        public bool EnableAnalytics { get; set; }
        public string ThemeName { get; set; }
        public void Show(Control control, Point location) { RadMenuItemBase.BuildStrip(Items).Show(control, location); }
        public void Show(Point screenLocation) { RadMenuItemBase.BuildStrip(Items).Show(screenLocation); }
    }

    public partial class RadContextMenuManager : Component
    {
        public void SetRadContextMenu(Control control, RadContextMenu menu)
        {
            var strip = new ContextMenuStrip();
            strip.Opening += (s, e) => { RadMenuItemBase.Fill(strip.Items, menu.Items); e.Cancel = strip.Items.Count == 0; };
            strip.Items.Add(new ToolStripSeparator());
            control.ContextMenuStrip = strip;
        }
    }

    /// <summary>A captioned group of buttons on a ribbon tab.</summary>
    public partial class RadRibbonBarGroup : RadItem
    {
        private readonly List<Panel> views = new List<Panel>();
        public RadRibbonBarGroup() { Items = new RadItemOwnerCollection(); Items.Changed += (s, e) => Rebuild(); ScreenTip = new RadScreenTipElement(); }
        public RadItemOwnerCollection Items { get; }
        public RadScreenTipElement ScreenTip { get; set; }
        internal Control CreateView()
        {
            var p = new Panel { Width = 10, Dock = DockStyle.Left, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(2, 0, 6, 0) };
            p.Disposed += (s, e) => views.Remove(p);
            views.Add(p); Build(p);
            return p;
        }
        private void Rebuild() { foreach (var p in views.ToArray()) Build(p); }
        private void Build(Panel p)
        {
            p.SuspendLayout();
            foreach (Control c in p.Controls.Cast<Control>().ToArray()) c.Dispose();
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, WrapContents = false, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            foreach (var item in Items)
            {
                var b = item as RadButtonElement;
                if (b != null) flow.Controls.Add(b.CreateView());
            }
            p.Controls.Add(flow);
            p.Controls.Add(new Label { Dock = DockStyle.Bottom, Text = Markup.Strip(Text), TextAlign = ContentAlignment.MiddleCenter, Height = 18, ForeColor = SystemColors.GrayText });
            p.ResumeLayout();
        }
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e) { base.OnPropertyChanged(e); if (e.Property == TextProperty) Rebuild(); }
    }

    public partial class RadDropDownMenuElement : RadElement { public RadDropDownMenuElement() { LeftColumnElement = new RadElement(); } public RadElement LeftColumnElement { get; } }
    public partial class RadApplicationMenuDropDownElement : RadElement
    {
        public RadApplicationMenuDropDownElement() { BottomContentElement = new RadElement(); MenuElement = new RadDropDownMenuElement(); }
        public RadElement BottomContentElement { get; }
        public RadDropDownMenuElement MenuElement { get; }
    }
    public partial class RadApplicationMenuDropDown { public RadApplicationMenuDropDown() { PopupElement = new RadApplicationMenuDropDownElement(); } public RadElement PopupElement { get; } }
    public partial class RadApplicationMenuButtonElement : RadButtonElement
    {
        public RadApplicationMenuButtonElement() { DropDownMenu = new RadApplicationMenuDropDown(); }
        public object DropDownMenu { get; }
        public bool ShowTwoColumnDropDownMenu { get; set; }
    }
    public partial class RadQuickAccessToolBar : RadElement
    {
        public RadQuickAccessToolBar() { ToolbarPositionMenuItem = new RadMenuItem(); MinimizeRibonMenuItem = new RadMenuItem(); }
        public RadMenuItem ToolbarPositionMenuItem { get; }
        public RadMenuItem MinimizeRibonMenuItem { get; }
    }
    public partial class RibbonBarCaption : RadElement { public RibbonBarCaption() { HelpButton = new RadImageButtonElement(); } public RadImageButtonElement HelpButton { get; } }
}
