/*
 * Provides the ExpandCollapse pattern at two levels. RadNavigationViewExpandCollapseProvider
 * expands or collapses the whole navigation pane through the control's Expand and Collapse.
 * NavigationViewItemExpandCollapseProvider toggles one item's IsExpanded. Both read and write
 * state inside Invoke on the owning control, so calls from automation threads run on the UI
 * thread; neither ever reports PartiallyExpanded or LeafNode.
 */
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UIAutomation.NavigationView
{
    using System.Windows.Automation;
    using System.Windows.Automation.Provider;

    using Telerik.WinControls.UI;

    internal class RadNavigationViewExpandCollapseProvider : IExpandCollapseProvider
    {
        private readonly RadNavigationViewUIAutomationProvider ownerProvider;

        public RadNavigationViewExpandCollapseProvider(RadNavigationViewUIAutomationProvider _ownerProvider)
        {
            if (_ownerProvider == null)
            {
                throw new ArgumentNullException("_ownerProvider");
            }

            if (_ownerProvider.Owner == null)
            {
                throw new NullReferenceException("Owner");
            }

            this.ownerProvider = _ownerProvider;
        }

        public ExpandCollapseState ExpandCollapseState
        {
            get
            {
                // Collapsed is only a starting value. Invoke runs synchronously, so the lambda has
                // overwritten state before it is returned.
                ExpandCollapseState state = ExpandCollapseState.Collapsed;
                this.ownerProvider.Owner.Invoke(
                    new MethodInvoker(
                        () => state = this.ownerProvider.Owner.NavigationViewElement.IsCollapsed ? ExpandCollapseState.Collapsed : ExpandCollapseState.Expanded));

                return state;
            }
        }

        public void Expand()
        {
            this.ownerProvider.Owner.Invoke(new MethodInvoker(() => this.ownerProvider.Owner.Expand()));
        }

        public void Collapse()
        {
            this.ownerProvider.Owner.Invoke(new MethodInvoker(() => this.ownerProvider.Owner.Collapse()));
        }
    }

    /// <summary>
    /// Item-level variant. The parent provider is used only for its Owner control, to marshal onto
    /// the UI thread; the state itself lives on the item.
    /// </summary>
    internal class NavigationViewItemExpandCollapseProvider : IExpandCollapseProvider
    {
        private readonly RadNavigationViewUIAutomationProvider parentProvider;
        private readonly RadPageViewNavigationViewItem owner;

        public NavigationViewItemExpandCollapseProvider(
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

        public ExpandCollapseState ExpandCollapseState
        {
            get
            {
                ExpandCollapseState state = ExpandCollapseState.Collapsed;
                this.parentProvider.Owner.Invoke(
                    new MethodInvoker(
                        () => state = this.owner.IsExpanded ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed));

                // An item reports Expanded or Collapsed from IsExpanded alone, even when it has no
                // child items.
                return state;
            }
        }

        public void Expand()
        {
            // Expand and Collapse set IsExpanded without checking whether the item has children or
            // is enabled.
            this.parentProvider.Owner.Invoke(new MethodInvoker(() => this.owner.IsExpanded = true));
        }

        public void Collapse()
        {
            this.parentProvider.Owner.Invoke(new MethodInvoker(() => this.owner.IsExpanded = false));
        }
    }
}
