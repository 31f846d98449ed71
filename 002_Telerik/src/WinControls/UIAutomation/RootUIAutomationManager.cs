/*
 * Connects a root control to UI Automation through the window-message path. ProcessWmGetObject
 * answers WM_GETOBJECT, creating the owner's provider on demand and returning it.
 * CanHandleUIAutomationRequests, ReleaseUIAutomationProvider and OnEnableUIAutomationChanged gate
 * the provider or tear it down. Requests are served only when the owner's EnableUIAutomation is
 * set and the owner is a loaded RadControl outside design mode.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Automation.Provider;
using System.Windows.Forms;

namespace Telerik.WinControls.UIAutomation
{
    public class RootUIAutomationManager : IRootUIAutomationManager
    {
        private ISupportRootUIAutomation owner;

        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)] // Added for CWE 426 vulnerability
        [DllImport("UIAutomationCore.dll")]
        private static extern IntPtr UiaDisconnectProvider(IRawElementProviderSimple pProvider);

        public RootUIAutomationManager(ISupportRootUIAutomation owner)
        {
            this.owner = owner;
        }

        public ISupportRootUIAutomation Owner
        {
            get 
            {
                return this.owner;
            }
        }

        /// <summary>
        /// Gets whether this root control supports and currently can handle UI automation requests.
        /// </summary>
        public bool CanHandleUIAutomationRequests
        {
            get
            {
                if (!this.Owner.EnableUIAutomation)
                {
                    return false;
                }

                // Requests are refused when no client is listening or no provider exists yet.
                // Unlike ProcessWmGetObject, this property never creates the provider.
                if (!AutomationInteropProvider.ClientsAreListening ||
                    this.Owner.UIAutomationProvider == null)
                {
                    return false;
                }

                RadControl control = this.Owner as RadControl;

                if (control == null ||
                    !control.IsLoaded)
                {
                    return false;
                }

                if (control.IsDesignMode)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Processes the WM_GETOBJECT message
        /// </summary>
        /// <param name="m">The message.</param>
        /// <returns>Whether the message was successfully processed.</returns>
        public bool ProcessWmGetObject(ref Message m)
        {
            IntPtr intPtr = m.LParam;
            // Only a request whose LParam equals the object id -25 is answered; any other id
            // returns false.
            if (intPtr.ToInt64() == -25L &&
                this.Owner.EnableUIAutomation)
            {
                RadControl control = this.Owner as RadControl;

                if (control != null &&
                    control.IsLoaded &&
                    !control.IsDesignMode)
                {
                    if (this.Owner.UIAutomationProvider == null)
                    {
                        // The provider is created lazily on the first qualifying request. The
                        // second null check covers an owner whose initialization leaves the
                        // provider unset.
                        this.Owner.InitializeUIAutomationProvider();
                    }

                    if (this.Owner.UIAutomationProvider == null)
                    {
                        return false;
                    }

                    // ReturnRawElementProvider packs the provider into the message result for the
                    // requesting client, keyed by the control's window handle.
                    m.Result = AutomationInteropProvider.ReturnRawElementProvider(
                        control.Handle,
                        m.WParam,
                        m.LParam,
                        this.Owner.UIAutomationProvider);

                    return true;
                }
            }

            return false;
        }

        public void ReleaseUIAutomationProvider()
        {
            if (!AutomationInteropProvider.ClientsAreListening ||
                this.Owner.UIAutomationProvider == null)
            {
                return;
            }

            RadControl control = this.Owner as RadControl;

            // Disconnect is called only when the owner is a RadControl; for any other owner the
            // provider stays connected.
            if (control != null &&
                control.Handle != IntPtr.Zero)
            {
                this.Owner.UIAutomationProvider.Disconnect();
            }
        }

        public void OnEnableUIAutomationChanged()
        {
            // Only turning automation off has an effect here. Turning it on leaves provider
            // creation to the next WM_GETOBJECT.
            if (!this.Owner.EnableUIAutomation)
            {
                this.ReleaseUIAutomationProvider();
            }
        }

        /// <summary>
        /// Any exception from the native UiaDisconnectProvider call is caught and discarded, so
        /// this method returns normally whether or not the disconnect succeeded.
        /// </summary>
        internal static void UiaDisconnectProviderSafe(IRawElementProviderSimple pProvider)
        {
            try
            {
                // avoid crashes in UiaDisconnectProvider - .NET does not handle it well
                UiaDisconnectProvider(pProvider);
                pProvider = null;
            }
            catch (Exception)
            {
            }
        }
    }
}
