using System.Diagnostics.Contracts;
using System.Security;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data.ShapedData;

namespace Telerik.WinControls.UIAutomation
{
    /// <summary>
    /// The single point that handles WM_GETOBJECT and the automation provider for a root control.
    /// CanHandleUIAutomationRequests must be refreshed through OnEnableUIAutomationChanged whenever
    /// the enable flag changes.
    /// </summary>
    public interface IRootUIAutomationManager
    {
        /// <summary>
        /// Gets the owner - <see cref="ISupportRootUIAutomation"/> implementation.
        /// </summary>
        /// <value>The owner.</value>
        ISupportRootUIAutomation Owner { get; }

        /// <summary>
        /// Pulic member that allows read of the <see cref="M:CanHandleUIAutomationRequests()"/> method.
        /// </summary>
        bool CanHandleUIAutomationRequests { get; }

        /// <summary>
        /// This method should be reflected in the manager when <see cref="ISupportRootUIAutomation.EnableUIAutomation"/>
        /// changes value, so that <see cref="M:CanHandleUIAutomationRequests()"/> returns true.
        /// </summary>
        void OnEnableUIAutomationChanged();

        /// <summary>
        /// <see cref="ISupportRootUIAutomation"/> implementations should use this method in their WndProc.
        /// </summary>
        /// <param name="m">The message received in the WndProc method.</param>
        /// <returns>True if <see cref="Control.WndProc(ref System.Windows.Forms.Message)"/> should exit.</returns>
        bool ProcessWmGetObject(ref Message m);

        /// <summary>
        /// This method is used when there is a request to release the UI Automation resources by
        /// calling <see cref="RadControl.ReleaseUIAutomationProvider()"/>.
        /// The method is also called in the Dispose when the root element is disposed.
        /// </summary>
        void ReleaseUIAutomationProvider();
    }
}
