using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.ComboBox
{
    /// <summary>
    /// This class represents the <see cref="InvokePattern"/> UIAutomation pattern of the <see cref="DropDownListArrowButtonUIAutomationProvider"/> UIAutomation class.
    /// </summary>
    internal class ArrowButtonInvokeProvider : IInvokeProvider
    {
        /// <summary>
        /// The UIAutomation provider of the element that owns the provider.
        /// </summary>
        private DropDownListArrowButtonUIAutomationProvider ownerProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArrowButtonInvokeProvider"/> class.
        /// </summary>
        /// <param name="ownerProvider">The UIAutomation provider of the element that owns the provider.</param>
        public ArrowButtonInvokeProvider(DropDownListArrowButtonUIAutomationProvider ownerProvider)
        {
            // Only the owner provider is stored; the element tree is looked up again on each
            // Invoke.
            this.ownerProvider = ownerProvider;
        }

        /// <summary>
        /// Invokes the element. This opens the popup if closed or closes it if opened.
        /// </summary>
        public void Invoke()
        {
            // An element that is not in a tree has no control to marshal to, so Invoke does
            // nothing.
            var elementTree = this.ownerProvider.Owner.ElementTree;
            if (elementTree == null)
            {
                return;
            }

            // The work is marshalled to the UI thread, because automation calls arrive on other
            // threads.
            elementTree.Control.Invoke(
                new global::System.Action(
                    () =>
                        {
                            // The tree is read again inside the delegate, because it may have
                            // changed before the call runs on the UI thread.
                            var tree = this.ownerProvider.Owner.ElementTree;
                            var control = tree?.Control as RadDropDownList;
                            if (control != null)
                            {
                                // Invoke toggles the popup: it closes it when open and opens it
                                // when closed.
                                if (control.IsPopupVisible)
                                {
                                    control.CloseDropDown();
                                }
                                else
                                {
                                    control.ShowDropDown();
                                }
                                // The Invoked event is raised only when the host is a
                                // RadDropDownList.
                                AutomationInteropProvider.RaiseAutomationEvent(
        InvokePattern.InvokedEvent,
        this.ownerProvider,
        new AutomationEventArgs(InvokePattern.InvokedEvent));
                            }
                        }));
        }
    }
}
