// Stands in for the AI prompt button elements, buttons container, text box element, owner-generic item collection,
// toggle buttons and tree-view drop-down editor of Telerik UI for WinForms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum ToolbarPosition { Top, Bottom }

    public enum OutputAction { Copy, Retry, Rate }

    public delegate void ItemChangedDelegate(RadItemCollection changed, RadItem target, ItemsChangeOperation operation);

    /// <summary>Items owned by an element; reports insertions and removals.</summary>
    public abstract partial class RadItemCollection
    {
        public event ItemChangedDelegate ItemsChanged;

        /// <summary>The item types a designer may add.</summary>
        public Type[] ItemTypes { get; set; }

        protected void OnItemsChanged(RadItem target, ItemsChangeOperation operation)
        {
            if (this.ItemsChanged != null) { this.ItemsChanged(this, target, operation); }
        }
    }

    /// <summary>Items of an element: adding one makes it a child of the owner element.</summary>
    public partial class RadItemOwnerGenericCollection<T> : RadItemCollection, IList<T> where T : RadItem
    {
        private readonly List<T> items = new List<T>();

        public RadItemOwnerGenericCollection(RadElement owner) { this.Owner = owner; }

        public RadElement Owner { get; set; }
        public int Count { get { return this.items.Count; } }
        public bool IsReadOnly { get { return false; } }

        public T this[int index]
        {
            get { return this.items[index]; }
            set { this.RemoveAt(index); this.Insert(index, value); }
        }

        public void Add(T item) { this.Insert(this.items.Count, item); }

        public void Insert(int index, T item)
        {
            this.items.Insert(index, item);
            if (this.Owner != null) { this.Owner.Children.Add(item); }
            this.OnItemsChanged(item, ItemsChangeOperation.Inserted);
        }

        public bool Remove(T item)
        {
            int index = this.items.IndexOf(item);
            if (index < 0) { return false; }
            this.RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            T item = this.items[index];
            this.items.RemoveAt(index);
            if (this.Owner != null) { this.Owner.Children.Remove(item); }
            this.OnItemsChanged(item, ItemsChangeOperation.Removed);
        }

        public void Clear() { while (this.items.Count > 0) { this.RemoveAt(this.items.Count - 1); } }
        public bool Contains(T item) { return this.items.Contains(item); }
        public int IndexOf(T item) { return this.items.IndexOf(item); }
        public void CopyTo(T[] array, int index) { this.items.CopyTo(array, index); }
        public IEnumerator<T> GetEnumerator() { return this.items.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }

    /// <summary>Gives toolbar items an "IsActive" state from their IsActive property.</summary>
    public partial class AIPromptToolbarItemStateManagerFactory : Styles.ItemStateManagerFactory
    {
        private readonly RadProperty isActiveProperty;

        public AIPromptToolbarItemStateManagerFactory(RadProperty isActiveProperty) { this.isActiveProperty = isActiveProperty; }

        protected override Styles.StateNodeBase CreateSpecificStates()
        {
            return new Styles.StateNodeWithCondition("IsActive", new Styles.SimpleCondition(this.isActiveProperty, true));
        }
    }

    /// <summary>Two stacks of buttons, one at each side.</summary>
    public partial class AIPromptButtonsContainer : LightVisualElement
    {
        private StackLayoutElement leftElementsStack;
        private StackLayoutElement rightElementsStack;
        private RadItemOwnerGenericCollection<RadItem> leftItems;
        private RadItemOwnerGenericCollection<RadItem> rightItems;

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.leftElementsStack = new StackLayoutElement { Alignment = System.Drawing.ContentAlignment.MiddleLeft };
            this.rightElementsStack = new StackLayoutElement { Alignment = System.Drawing.ContentAlignment.MiddleRight };
            this.Children.Add(this.leftElementsStack);
            this.Children.Add(this.rightElementsStack);
            this.leftItems = new RadItemOwnerGenericCollection<RadItem>(this.leftElementsStack);
            this.rightItems = new RadItemOwnerGenericCollection<RadItem>(this.rightElementsStack);
        }

        public StackLayoutElement LeftElementsStack { get { return this.leftElementsStack; } }
        public StackLayoutElement RightElementsStack { get { return this.rightElementsStack; } }
        public RadItemOwnerGenericCollection<RadItem> LeftItems { get { return this.leftItems; } }
        public RadItemOwnerGenericCollection<RadItem> RightItems { get { return this.rightItems; } }
    }

    /// <summary>An element holding a text box item; its text changes are re-raised.</summary>
    public partial class RadTextBoxElement : RadItem
    {
        private readonly RadTextBoxItem textBoxItem = new RadTextBoxItem();

        public RadTextBoxElement()
        {
            this.textBoxItem.HostedControl.TextChanged += (s, e) => this.OnTextChanged(e);
            this.Children.Add(this.textBoxItem);
        }

        public event EventHandler TextChanged;

        public RadTextBoxItem TextBoxItem { get { return this.textBoxItem; } }
        public bool ContainsFocus { get { return this.textBoxItem.ContainsFocus; } }

        public override string Text
        {
            get { return this.textBoxItem.Text; }
            set { this.textBoxItem.Text = value; }
        }

        protected virtual void OnTextChanged(EventArgs e) { if (this.TextChanged != null) { this.TextChanged(this, e); } }
    }

    public partial class RadTextBoxItem
    {
        public string NullText { get; set; }
    }

    public partial class BaseDropDownListEditorElement : LightVisualElement { }

    /// <summary>An editor that picks a value from a tree in a drop-down.</summary>
    public partial class TreeViewDropDownListEditor
    {
        private RadElement editorElement;

        public RadElement EditorElement { get { return this.editorElement ?? (this.editorElement = this.CreateEditorElement()); } }

        protected virtual RadElement CreateEditorElement() { return new BaseDropDownListEditorElement(); }
    }

}

namespace Telerik.WinControls
{
    public partial class RadControl
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnNotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null) { this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
    }
}
