using System.Windows.Automation.Provider;

namespace Telerik.WinControls.UIAutomation.Button
{
    /// <summary>
    /// Implements InvokeProvider for RadButton.
    /// </summary>
    internal class ButtonInvokeProvider : IInvokeProvider
    {
        /// <summary>
        /// Invoke performs a click on the owning button, which raises Click and from it the Invoked
        /// automation event.
        /// </summary>
        private RadButtonUIAutomationProvider ownerProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonInvokeProvider"/> class.
        /// <param name="ownerProvider"> RadButton provider that returns this "Pattern provider".</param>
        /// </summary>
        public ButtonInvokeProvider(RadButtonUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        /// <summary>
        /// Invokes this instance.
        /// </summary>
        public void Invoke()
        {
            // PerformClick raises Click, whose handler in the owner provider raises InvokedEvent.
            this.ownerProvider.Owner.PerformClick();
        }
    }
}
