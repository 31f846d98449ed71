// Stands in for the UI Automation root-provider contract of Telerik UI for WinForms (it builds on the UIA provider
// interfaces, so it is compiled with the fragments library against the .NET Framework UIA reference assemblies).
using System.Windows.Automation.Provider;

namespace Telerik.WinControls.UIAutomation
{
    public interface IRadRawElementProviderFragmentRoot : IRawElementProviderFragmentRoot, IRadRawElementProviderFragment { }
}

namespace Telerik.WinControls.UI.Data.ShapedData { internal static class ShapedDataNamespace { } }
