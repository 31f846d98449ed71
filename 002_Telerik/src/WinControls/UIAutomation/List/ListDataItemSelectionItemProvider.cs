using System;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.List
{
    /// <summary>
    /// An abstraction class that provides item selection
    /// support for a <see cref="RadListDataItem"/>
    /// </summary>
    internal class ListDataItemSelectionItemProvider : ISelectionItemProvider
    {
        #region Fields

        private readonly ListDataItemUIAutomationProvider ownerProvider;
        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor that takes the owner
        /// <see cref="ListDataItemUIAutomationProvider"/>
        /// </summary>
        /// <param name="ownerProvider">The owner provider to support on</param>
        public ListDataItemSelectionItemProvider(ListDataItemUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }
        #endregion

        /// <summary>
        /// Gets whether the item is selected or not
        /// </summary>
        public bool IsSelected
        {
            get { return this.ownerProvider.Owner.Selected; }
        }

        /// <summary>
        /// Gets a raw element provider for the <see cref="ListDataItemUIAutomationProvider"/>
        /// </summary>
        public IRawElementProviderSimple SelectionContainer
        {
            get { return this.ownerProvider.Parent; }
        }

        /// <summary>
        /// Adds the current element to the collection of selected items.
        /// </summary>
        public void AddToSelection()
        {
            this.ownerProvider.ListParentProvider.Control.Invoke(
                (System.Action)
                (() =>
                    {
                        // In single-selection modes an item may be added only when nothing is
                        // selected yet.
                        if (this.ownerProvider.ListParentProvider.ListElement.SelectionMode == SelectionMode.MultiSimple ||
                            this.ownerProvider.ListParentProvider.ListElement.SelectionMode == SelectionMode.MultiExtended ||
                            this.ownerProvider.ListParentProvider.ListElement.SelectedItem == null)
                        {
                            this.ownerProvider.Owner.Selected = true;
                            this.ownerProvider.ListParentProvider.ListElement.ScrollToItem(this.ownerProvider.Owner);
                        }
                        else
                        {
                            // Thrown inside Invoke, so the exception comes back to the UI
                            // Automation caller on its own thread.
                            throw new InvalidOperationException(
                                "There is already a selected item in the list control. Multiple selection is not allowed.");
                        }
                    }));

        }

        /// <summary>
        /// Removes the current element from the collection of selected items.
        /// </summary>
        public void RemoveFromSelection()
        {
            this.ownerProvider.ListParentProvider.Control.Invoke(
                (System.Action)
                (() =>
                    {
                        this.ownerProvider.Owner.Selected = false;
                        // Clearing Selected may leave the list's SelectedItem pointing at this
                        // item, so it is cleared explicitly.
                        if (this.ownerProvider.ListParentProvider.ListElement.SelectedItem ==
                            this.ownerProvider.Owner)
                        {
                            this.ownerProvider.ListParentProvider.ListElement.SelectedItem = null;
                        }
                    }));
        }

        /// <summary>
        /// Deselects any selected items and then selects the current element.
        /// </summary>
        public void Select()
        {
            this.ownerProvider.ListParentProvider.Control.Invoke(
                (System.Action)
                (() =>
                    {
                        // Any selected items are deselected first; the item is then selected
                        // and scrolled into view.
                        this.ownerProvider.ListParentProvider.ListElement.ClearSelected();
                        this.ownerProvider.Owner.Selected = true;
                        this.ownerProvider.ListParentProvider.ListElement.ScrollToItem(this.ownerProvider.Owner);
                    }));
        }
    }
}
