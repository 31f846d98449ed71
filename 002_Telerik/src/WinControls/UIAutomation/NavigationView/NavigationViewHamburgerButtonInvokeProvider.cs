/*
 * Exposes the Invoke pattern for the navigation view's hamburger button. The constructor rejects a
 * missing provider or owner, then a disabled or not-visible button. Invoke runs the button's click
 * on the parent control's UI thread.
 */
using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;

namespace Telerik.WinControls.UIAutomation.NavigationView
{
    internal class NavigationViewHamburgerButtonInvokeProvider : IInvokeProvider
    {
        private readonly NavigationViewHamburgerButtonUIAutomationProvider ownerProvider;

        public NavigationViewHamburgerButtonInvokeProvider(NavigationViewHamburgerButtonUIAutomationProvider _ownerProvider)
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

            // Validation runs once, at construction, so an instance only exists for a button that
            // was enabled and Visible then; Invoke itself does not recheck either state.
            this.ValidationStandardized();
        }

        /// <summary>
        /// Sends a request to activate a control and initiate its single, unambiguous action.
        /// </summary>
        public void Invoke()
        {
            this.ownerProvider.Parent.Invoke(new MethodInvoker(() => this.ownerProvider.Owner.PerformClick()));
        }

        private void ValidationStandardized()
        {
            if (this.ownerProvider.Owner?.Enabled == false)
            {
                throw new ElementNotEnabledException("Owner");
            }

            var visibility = this.ownerProvider.Owner?.Visibility;

            // Hidden and Collapsed both fail here, as does a null result from a missing Owner.
            if (visibility == null || visibility != Telerik.WinControls.ElementVisibility.Visible)
            {
                throw new InvalidOperationException("Owner");
            }
        }
    }
}
