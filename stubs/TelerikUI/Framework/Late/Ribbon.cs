// Stands in for the ribbon bar of Telerik UI for WinForms (its tab strip is a page view part, so it is compiled with
// the page view): ribbon tabs become tab pages, groups become captioned panels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    public partial class RadPageViewItem
    {
        internal Action Changed;
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e) { base.OnPropertyChanged(e); Changed?.Invoke(); }
    }

    /// <summary>One ribbon tab: its groups side by side on a tab page.</summary>
    public partial class RibbonTab : RadPageViewItem
    {
        public RibbonTab() { Items = new RadItemOwnerCollection(); }
        public RibbonTab(string text) : this() { Text = text; }
        public RadItemOwnerCollection Items { get; }
    }

    public partial class RadPageViewLabelElement : LightVisualElement
    {
        internal Action Changed;
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e) { base.OnPropertyChanged(e); Changed?.Invoke(); }
    }
    public partial class RadTabStripElement : RadElement
    {
        internal Action<RadPageViewItem> Select; internal Action Changed;
        public RadTabStripElement() { ContentArea = new RadPageViewLabelElement(); ItemContainer = new StripViewItemContainer(); }
        public RadPageViewLabelElement ContentArea { get; }
        public StripViewItemContainer ItemContainer { get; }
        private RadPageViewItem selected;
        public RadPageViewItem SelectedItem { get { return selected; } set { selected = value; Select?.Invoke(value); } }
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e) { base.OnPropertyChanged(e); Changed?.Invoke(); }
    }
    public partial class RadRibbonBarElement : RadElement
    {
        public RadRibbonBarElement()
        {
            ApplicationButtonElement = new RadApplicationMenuButtonElement(); TabStripElement = new RadTabStripElement(); QuickAccessToolBar = new RadQuickAccessToolBar();
            RibbonCaption = new RibbonBarCaption(); OptionsButton = new RadButtonElement(); ExitButton = new RadButtonElement();
        }
        public RadApplicationMenuButtonElement ApplicationButtonElement { get; }
        public RadTabStripElement TabStripElement { get; }
        public RadQuickAccessToolBar QuickAccessToolBar { get; }
        public RibbonBarCaption RibbonCaption { get; }
        public RadButtonElement OptionsButton { get; }
        public RadButtonElement ExitButton { get; }
        public int ApplicationMenuRightColumnWidth { get; set; }
    }

    /// <summary>Ribbon: a header line (application name/icon on the right) over a TabControl, one page per command tab.</summary>
    public partial class RadRibbonBar : UserControl, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly Label header = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleRight, ImageAlign = ContentAlignment.MiddleRight };
        private readonly Dictionary<RibbonTab, TabPage> pages = new Dictionary<RibbonTab, TabPage>();
        public RadRibbonBar()
        {
            Dock = DockStyle.Top; Height = 150;
            CommandTabs = new RadItemOwnerCollection(); CommandTabs.Changed += (s, e) => Rebuild();
            RibbonBarElement = new RadRibbonBarElement();
            var strip = RibbonBarElement.TabStripElement;
            strip.Select = item => { var t = item as RibbonTab; if (t != null && pages.ContainsKey(t) && t.Enabled) tabs.SelectedTab = pages[t]; };
            strip.Changed = () => tabs.Visible = strip.Visibility == ElementVisibility.Visible;
            strip.ContentArea.Changed = () => { header.Text = Markup.Strip(strip.ContentArea.Text); header.Image = strip.ContentArea.Image; };
            tabs.Selecting += (s, e) => { var t = pages.FirstOrDefault(p => p.Value == e.TabPage).Key; if (t != null && !t.Enabled) e.Cancel = true; };
            Controls.Add(tabs); Controls.Add(header);
        }
        public RadItemOwnerCollection CommandTabs { get; }
        public RadRibbonBarElement RibbonBarElement { get; }
        public RadImageButtonElement HelpButton { get { return RibbonBarElement.RibbonCaption.HelpButton; } }
        public RadButtonElement OptionsButton { get { return RibbonBarElement.OptionsButton; } }
        public RadButtonElement ExitButton { get { return RibbonBarElement.ExitButton; } }
        public string ThemeName { get; set; }
        public bool EnableAnalytics { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        private void Rebuild()
        {
            foreach (RibbonTab t in CommandTabs.OfType<RibbonTab>())
            {
                if (pages.ContainsKey(t)) continue;
                var page = new TabPage(Markup.Strip(t.Text));
                pages[t] = page;
                var tab = t;
                t.Items.Changed += (s, e) => BuildPage(tab);
                t.Changed = () => SyncTab(tab);
                BuildPage(t);
            }
            foreach (RibbonTab t in CommandTabs.OfType<RibbonTab>()) SyncTab(t);
        }
        private void BuildPage(RibbonTab t)
        {
            var page = pages[t];
            foreach (Control c in page.Controls.Cast<Control>().ToArray()) c.Dispose();
            foreach (var g in t.Items.OfType<RadRibbonBarGroup>().Reverse()) page.Controls.Add(g.CreateView());
        }
        private void SyncTab(RibbonTab t)
        {
            var page = pages[t];
            page.Text = Markup.Strip(t.Text);
            foreach (Control c in page.Controls) c.Enabled = t.Enabled;
            bool show = t.Visibility == ElementVisibility.Visible;
            if (show && !tabs.TabPages.Contains(page))
            {
                int index = 0;
                foreach (RibbonTab other in CommandTabs.OfType<RibbonTab>()) { if (other == t) break; if (tabs.TabPages.Contains(pages[other])) index++; }
                tabs.TabPages.Insert(index, page);
            }
            else if (!show && tabs.TabPages.Contains(page)) tabs.TabPages.Remove(page);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
