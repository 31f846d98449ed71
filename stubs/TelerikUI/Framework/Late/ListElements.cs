// Stands in for the checked drop-down list, the drop-down popup and the list control of Telerik UI for WinForms
// (their event types are declared in the fragments' UI/SELVETIA.cs, so they are compiled with the fragments library).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadCheckedListDataItem : RadListDataItem
    {
        public RadCheckedListDataItem(string text) : base(text) { }

        internal RadCheckedDropDownListElement CheckedOwner { get; set; }

        private bool isChecked;
        public bool Checked
        {
            get { return this.isChecked; }
            set
            {
                if (this.isChecked == value) { return; }
                this.isChecked = value;
                if (this.CheckedOwner != null) { this.CheckedOwner.OnItemCheckedChanged(this); }
            }
        }
    }

    public partial class RadCheckedListDataItemEventArgs : EventArgs
    {
        public RadCheckedListDataItemEventArgs(RadCheckedListDataItem item) { this.Item = item; }
        public RadCheckedListDataItem Item { get; private set; }
    }

    /// <summary>A drop-down list whose items are checked; CheckedItems follows their Checked flags.</summary>
    public partial class RadCheckedDropDownListElement : LightVisualElement
    {
        private readonly ObservableCollection<RadListDataItem> items = new ObservableCollection<RadListDataItem>();
        private readonly CheckedItemCollection checkedItems;

        public RadCheckedDropDownListElement()
        {
            this.checkedItems = new CheckedItemCollection(this);
            this.items.CollectionChanged += (s, e) =>
            {
                foreach (RadCheckedListDataItem item in this.items.OfType<RadCheckedListDataItem>()) { item.CheckedOwner = this; }
            };
        }

        public event RadCheckedListDataItemEventHandler ItemCheckedChanged;

        public ObservableCollection<RadListDataItem> Items { get { return this.items; } }
        public CheckedItemCollection CheckedItems { get { return this.checkedItems; } }

        internal void OnItemCheckedChanged(RadCheckedListDataItem item)
        {
            if (this.ItemCheckedChanged != null) { this.ItemCheckedChanged(this, new RadCheckedListDataItemEventArgs(item)); }
        }

        public partial class CheckedItemCollection : IEnumerable<RadCheckedListDataItem>
        {
            private readonly RadCheckedDropDownListElement owner;
            internal CheckedItemCollection(RadCheckedDropDownListElement owner) { this.owner = owner; }

            private IEnumerable<RadCheckedListDataItem> Checked { get { return this.owner.items.OfType<RadCheckedListDataItem>().Where(i => i.Checked); } }

            public int Count { get { return this.Checked.Count(); } }
            public void Clear() { foreach (RadCheckedListDataItem item in this.Checked.ToList()) { item.Checked = false; } }
            public IEnumerator<RadCheckedListDataItem> GetEnumerator() { return this.Checked.ToList().GetEnumerator(); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
        }
    }

}

namespace Telerik.WinControls.UI
{
    /// <summary>The popup that shows a drop-down list's items.</summary>
    public partial class DropDownPopupForm : RadControl
    {
        private readonly RadDropDownListElement ownerDropDownListElement;

        public DropDownPopupForm(RadDropDownListElement ownerDropDownListElement) { this.ownerDropDownListElement = ownerDropDownListElement; }

        public RadDropDownListElement OwnerDropDownListElement { get { return this.ownerDropDownListElement; } }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>A list box of data items.</summary>
    public partial class RadListControl : RadControl
    {
        private RadListElement listElement;

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            this.listElement = new RadListElement();
            parent.Children.Add(this.listElement);
        }

        public RadListElement ListElement { get { return this.listElement; } }
    }
}
