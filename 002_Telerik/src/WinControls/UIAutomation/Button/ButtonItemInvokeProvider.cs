using System.Windows.Automation.Provider;

namespace Telerik.WinControls.UIAutomation.Button
{
    /// <summary>
    /// Implements InvokeProvider for ButtonItem.
    /// </summary>
    internal class ButtonItemInvokeProvider : IInvokeProvider
    {
        /// <summary>
        /// May be null; Invoke then does nothing because of the null-conditional calls.
        /// </summary>
        private ButtonItemUIAutomationProvider ownerProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonItemInvokeProvider"/> class.
        /// <param name="ownerProvider"> ButtonItem provider that returns this "Pattern provider".</param>
        /// </summary>
        public ButtonItemInvokeProvider(ButtonItemUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        /// <summary>
        /// Invokes this instance.
        /// </summary>
        public void Invoke()
        {
            // Reads InvokeAction each call so a derived provider overriding it changes what
            // invoking does.
            this.ownerProvider?.InvokeAction?.Invoke();
        }
    }
}
