/*
 * Implements the SelectionItem pattern for one navigation item. It reads IsSelected from the item
 * and selects it by calling SelectItem on the owning RadNavigationView's view element, inside
 * Invoke on the control's UI thread. AddToSelection and RemoveFromSelection first check the parent
 * provider's selection rules and whether the control has a selected page, and throw when those
 * checks fail.
 */
using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;

namespace Telerik.WinControls.UIAutomation.NavigationView
{
    using Telerik.WinControls.UI;

    internal class NavigationViewItemSelectionProvider : ISelectionItemProvider
    {
        private readonly RadNavigationViewUIAutomationProvider parentProvider;
        private readonly RadPageViewNavigationViewItem owner;

        public NavigationViewItemSelectionProvider(
            RadNavigationViewUIAutomationProvider _parentProvider,
            RadPageViewNavigationViewItem _owner)
        {
            if (_parentProvider == null)
            {
                throw new ArgumentNullException("_parentProvider");
            }
            if (_owner == null)
            {
                throw new ArgumentNullException("_owner");
            }

            this.parentProvider = _parentProvider;

            this.owner = _owner;
        }

        public bool IsSelected
        {
            get
            {
                return this.owner.IsSelected;
            }
        }

        public IRawElementProviderSimple SelectionContainer
        {
            get
            {
                IntPtr handle = IntPtr.Zero;
                this.parentProvider.Owner.Invoke(new MethodInvoker(() => handle = this.parentProvider.Owner.Handle));

                return AutomationInteropProvider.HostProviderFromHandle(handle) as IRawElementProviderFragment;
            }
        }

        public void AddToSelection()
        {
            bool isSelectedItem = false;

            // isSelectedItem becomes true when the control has any selected page with an item, not
            // only when that page belongs to this owner. The null-conditional chain leaves it
            // false when nothing is selected.
            this.parentProvider.Owner.Invoke(new MethodInvoker(() => isSelectedItem = this.parentProvider.Owner?.SelectedPage?.Item != null));

            // The non-short-circuit | evaluates both operands. The call throws if the parent does
            // not allow multiple selection or if any page is already selected.
            if (!this.parentProvider.CanSelectMultiple | isSelectedItem)
            {
                throw new InvalidOperationException(
                    "Parent provider CanSelectMultiple = " +
                    $"{this.parentProvider.CanSelectMultiple} and selection exist: {this.parentProvider.Owner.SelectedPage?.Name}");
            }

            // An item whose Selectable is false is ignored without error, here and in Select.
            if (this.owner.Selectable)
            {
                this.parentProvider.Owner.Invoke(new MethodInvoker(() => this.parentProvider.Owner.ViewElement.SelectItem(this.owner)));
            }
        }

        public void RemoveFromSelection()
        {
            bool isSelectedItem = false;

            this.parentProvider.Owner.Invoke(new MethodInvoker(() => isSelectedItem = this.parentProvider.Owner?.SelectedPage?.Item != null));

            // This method never changes the selection. It either throws, when selection is
            // required or a page is selected, or returns with no effect.
            if (this.parentProvider.IsSelectionRequired | isSelectedItem)
            {
                throw new InvalidOperationException(
                    string.Format(
                        "Parent provider IsSelectionRequired = {0} and selection exist: {1}",
                        this.parentProvider.IsSelectionRequired,
                        this.parentProvider.Owner.SelectedPage?.Name));
            }
        }

        public void Select()
        {
            if (this.owner.Selectable)
            {
                this.parentProvider.Owner.Invoke(new MethodInvoker(() => this.parentProvider.Owner.ViewElement.SelectItem(this.owner)));
            }
        }
    }
}
