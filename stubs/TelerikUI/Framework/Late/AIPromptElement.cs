// Stands in for the AI prompt element, its output and more-actions views and its popup window of Telerik UI for
// WinForms (they work on the fragments' AIPrompt items and views, so they are compiled with the fragments library).
// The element keeps the items with a toolbar, shows the active item's view, and turns view actions into its events.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.AIPrompt;

namespace Telerik.WinControls.UI
{
    public partial class RadAIPromptElement : LightVisualElement
    {
        private readonly ObservableCollection<RadAIPromptItem> items = new ObservableCollection<RadAIPromptItem>();
        private readonly ObservableCollection<AIPromptOutputItem> outputItems = new ObservableCollection<AIPromptOutputItem>();
        private AIPromptToolbar toolbar;
        private RadAIPromptItem activeItem;
        private string inputText = string.Empty;

        public event PromptRequestEventHandler PromptRequest;
        public event OutputItemActionEventHandler OutputItemAction;
        public event OutputVisualItemCreatedEventHandler OutputVisualItemCreated;

        public RadAIPromptElement()
        {
            this.items.CollectionChanged += this.Items_CollectionChanged;
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.toolbar = new AIPromptToolbar();
            this.Children.Add(this.toolbar);
        }

        public ObservableCollection<RadAIPromptItem> Items { get { return this.items; } }
        public ObservableCollection<AIPromptOutputItem> OutputItems { get { return this.outputItems; } }
        public AIPromptToolbar Toolbar { get { return this.toolbar; } }
        public ToolbarPosition ToolbarPosition { get; set; }

        public string InputText
        {
            get { return this.inputText; }
            set
            {
                this.inputText = value ?? string.Empty;
                foreach (AIPromptInputView view in this.items.Select(i => i.View).OfType<AIPromptInputView>())
                {
                    if (view.InputText != this.inputText) { view.InputText = this.inputText; }
                }
            }
        }

        /// <summary>The item whose view is shown; its toolbar item is marked active.</summary>
        public RadAIPromptItem ActiveItem
        {
            get { return this.activeItem; }
            set
            {
                if (this.activeItem == value) { return; }
                if (this.activeItem != null)
                {
                    this.activeItem.IsActive = false;
                    this.Children.Remove(this.activeItem.GetView());
                }
                this.activeItem = value;
                if (value != null)
                {
                    value.IsActive = true;
                    this.Children.Add(value.GetView());
                }
                this.InvalidateMeasure();
            }
        }

        internal void UpdateActiveItem(RadAIPromptItem item) { this.ActiveItem = item; }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (RadAIPromptItem item in e.OldItems)
                {
                    this.toolbar.Items.Remove(item.GetToolbarVisualItem());
                    if (item == this.activeItem) { this.ActiveItem = null; }
                    item.Owner = null;
                }
            }
            if (e.NewItems != null)
            {
                foreach (RadAIPromptItem item in e.NewItems)
                {
                    item.Owner = this;
                    this.toolbar.Items.Add(item.GetToolbarVisualItem());
                }
            }
            if (this.activeItem == null && this.items.Count > 0) { this.ActiveItem = this.items[0]; }
        }

        internal void OnPromptRequest(PromptRequestEventArgs e)
        {
            if (this.PromptRequest != null) { this.PromptRequest(this, e); }
        }

        internal void OnOutputVisualItemCreated(OutputVisualItemCreatedEventArgs e)
        {
            if (this.OutputVisualItemCreated != null) { this.OutputVisualItemCreated(this, e); }
        }

        /// <summary>Copies the response to the clipboard unless a handler did.</summary>
        internal void OnOutputItemCopy(AIPromptOutputItem item)
        {
            if (!this.RaiseOutputItemAction(OutputAction.Copy, item) && !string.IsNullOrEmpty(item.ResponseText))
            {
                Clipboard.SetText(item.ResponseText);
            }
        }

        /// <summary>Asks again with the item's input unless a handler dealt with it.</summary>
        internal void OnOutputItemRetry(AIPromptOutputItem item)
        {
            if (!this.RaiseOutputItemAction(OutputAction.Retry, item))
            {
                this.OnPromptRequest(new PromptRequestEventArgs(item.InputText, true));
            }
        }

        internal void OnOutputItemRatingChanged(AIPromptOutputItem item) { this.RaiseOutputItemAction(OutputAction.Rate, item); }

        private bool RaiseOutputItemAction(OutputAction action, AIPromptOutputItem item)
        {
            AIPromptOutputView view = this.items.Select(i => i.View).OfType<AIPromptOutputView>().FirstOrDefault();
            OutputItemActionEventArgs args = new OutputItemActionEventArgs(action, item, view != null ? view.GetVisualItem(item) : null);
            if (this.OutputItemAction != null) { this.OutputItemAction(this, args); }
            return args.Handled;
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF client = this.GetClientRectangle(finalSize);
            float toolbarHeight = this.toolbar.DesiredSize.Height;
            RectangleF toolbarRect = this.ToolbarPosition == ToolbarPosition.Top
                ? new RectangleF(client.X, client.Y, client.Width, toolbarHeight)
                : new RectangleF(client.X, client.Bottom - toolbarHeight, client.Width, toolbarHeight);
            this.toolbar.Arrange(toolbarRect);
            if (this.activeItem != null)
            {
                float top = this.ToolbarPosition == ToolbarPosition.Top ? client.Y + toolbarHeight : client.Y;
                this.activeItem.GetView().Arrange(new RectangleF(client.X, top, client.Width, Math.Max(0, client.Height - toolbarHeight)));
            }
            return finalSize;
        }
    }

    /// <summary>Lists one visual item per output item of the owner, newest first.</summary>
    public partial class AIPromptOutputView : AIPromptViewBase
    {
        private readonly StackLayoutElement stack = new StackLayoutElement { Orientation = Orientation.Vertical, ElementSpacing = 8 };
        private RadAIPromptElement attachedOwner;

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.Children.Add(this.stack);
        }

        protected override void OnParentChanged(RadElement parent)
        {
            base.OnParentChanged(parent);
            if (this.attachedOwner != null) { this.attachedOwner.OutputItems.CollectionChanged -= this.OutputItems_CollectionChanged; }
            this.attachedOwner = this.Owner;
            if (this.attachedOwner != null) { this.attachedOwner.OutputItems.CollectionChanged += this.OutputItems_CollectionChanged; }
            this.Rebuild();
        }

        internal AIPromptOutputVisualItem GetVisualItem(AIPromptOutputItem item)
        {
            return this.stack.Children.OfType<AIPromptOutputVisualItem>().FirstOrDefault(v => v.OutputItem == item);
        }

        private void OutputItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) { this.Rebuild(); }

        private void Rebuild()
        {
            this.stack.Children.Clear();
            if (this.attachedOwner == null) { return; }
            foreach (AIPromptOutputItem item in this.attachedOwner.OutputItems.Reverse())
            {
                AIPromptOutputVisualItem visualItem = new AIPromptOutputVisualItem();
                visualItem.Owner = this.attachedOwner;
                visualItem.SynchronizeProperties(item);
                OutputVisualItemCreatedEventArgs args = new OutputVisualItemCreatedEventArgs(item, visualItem);
                this.attachedOwner.OnOutputVisualItemCreated(args);
                this.stack.Children.Add(args.VisualItem);
            }
        }
    }

    /// <summary>The view of the more-actions item: a place for commands the application adds.</summary>
    public partial class AIPromptMoreActionsView : AIPromptViewBase { }

    /// <summary>The callout that shows an AI prompt button's prompt.</summary>
    internal class AIPromptPopupWindow
    {
        private readonly RadAIPromptButton owner;
        private readonly RadCallout callout = new RadCallout();

        public AIPromptPopupWindow(RadAIPromptButton owner)
        {
            this.owner = owner;
            this.callout.CalloutForm.Size = new Size(400, 360);
        }

        public int Width { get { return this.callout.CalloutForm.Width; } set { this.callout.CalloutForm.Width = value; } }
        public int Height { get { return this.callout.CalloutForm.Height; } set { this.callout.CalloutForm.Height = value; } }
        public bool IsOpen { get { return this.callout.CalloutForm.Visible; } }

        public void SyncCalloutSettings()
        {
            RadAIPrompt prompt = this.owner.AIPrompt;
            if (prompt.Parent != this.callout.CalloutForm)
            {
                this.callout.CalloutForm.Controls.Clear();
                prompt.Dock = DockStyle.Fill;
                this.callout.CalloutForm.Controls.Add(prompt);
            }
        }

        public void SyncTheme() { this.owner.AIPrompt.ThemeName = this.owner.ThemeName; }

        public void Show()
        {
            this.SyncCalloutSettings();
            Point location = this.owner.PointToScreen(new Point(0, this.owner.Height));
            this.callout.CalloutForm.Location = location;
            this.callout.CalloutForm.Show();
        }

        public void Close() { this.callout.CalloutForm.Hide(); }
    }
}

namespace Telerik.WinControls.UI.AIPrompt
{
    public delegate void PromptRequestEventHandler(object sender, PromptRequestEventArgs e);
    public delegate void OutputItemActionEventHandler(object sender, OutputItemActionEventArgs e);
    public delegate void OutputVisualItemCreatedEventHandler(object sender, OutputVisualItemCreatedEventArgs e);
}
