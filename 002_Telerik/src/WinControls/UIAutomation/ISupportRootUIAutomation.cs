using System.Diagnostics.Contracts;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using System.Windows.Automation.Provider;
using System.Windows.Forms;

namespace Telerik.WinControls.UIAutomation
{
    /// <summary>
    /// Interface that describes the UI Automation infrastructure that cannot be provided by <see cref="RadControl"/>.
    /// </summary>
    public interface ISupportRootUIAutomation
    {
        /// <summary>
        /// Gets the value respectively to <see cref="RadControl.EnableUIAutomation"/>.
        /// </summary>
        bool EnableUIAutomation { get; }

        /// <summary>
        /// Gets the root UI Automation manager - t does all the work with <see cref="AutomationInteropProvider.ReturnRawElementProvider"/>
        /// and <see cref="AutomationInteropProvider.HostProviderFromHandle"/> calls and other such limited resources that 
        /// can't be used by more than one entity. Should be from true type <see cref="IRootUIAutomationManager"/>.
        /// </summary>
        IRootUIAutomationManager RootUIAutomationManager { get; }

        /// <summary>
        /// Gets the root <see cref="IRawElementProviderFragmentRoot"/> element.
        /// </summary>
        IRadRawElementProviderFragmentRoot UIAutomationProvider { get; }

        /// <summary>
        /// Should call <see cref="UIAutomationProvider"/> setter.
        /// </summary>
        void InitializeUIAutomationProvider();
    }
}
