/*
 * Implements the Selection pattern for the whole RadNavigationView. It allows only single
 * selection, requires a selection whenever there is at least one page, and GetSelection wraps the
 * selected page's item in a new item provider. Construction fails for a disabled or hidden
 * control.
 */
using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;

using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.NavigationView
{
    internal class RadNavigationViewSelectionProvider : ISelectionProvider
    {
        private readonly RadNavigationViewUIAutomationProvider ownerProvider;

        public RadNavigationViewSelectionProvider(RadNavigationViewUIAutomationProvider _ownerProvider)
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

            // The checks run once, at construction. The members below read the control directly
            // rather than through Invoke.
            this.ValidationStandardized();
        }

        public bool CanSelectMultiple
        {
            get
            {
                return false;
            }
        }

        public bool IsSelectionRequired
        {
            get
            {
                return this.ownerProvider.Owner.Pages.Count > 0;
            }
        }

        public IRawElementProviderSimple[] GetSelection()
        {
            if (this.ownerProvider.Owner.SelectedPage == null)
            {
                // With no selected page the result is null rather than an empty array.
                return null;
            }

            // The selected page's Item is cast to RadPageViewNavigationViewItem, so an item of
            // another type throws InvalidCastException.
            return new IRawElementProviderSimple[] { new NavigationViewItemUIAutomationProvider(this.ownerProvider.Owner, (RadPageViewNavigationViewItem)this.ownerProvider.Owner.SelectedPage.Item) };
        }

        private void ValidationStandardized()
        {
            if (this.ownerProvider.Owner?.Enabled == false)
            {
                throw new ElementNotEnabledException("ownerProvider");
            }

            if (this.ownerProvider.Owner?.Visible == false)
            {
                throw new InvalidOperationException("ownerProvider");
            }
        }
    }
}
