// The designer namespaces of Telerik UI for WinForms: the fragments import them, but every designer they name is a
// string, so nothing in them is used at run time. Each holds one internal marker so the namespace exists.
namespace Telerik.WinControls.UI.Design { internal static class DesignNamespace { } }
namespace Telerik.WinControls.Themes.Design { internal static class DesignNamespace { } }
namespace Telerik.WinControls.Design.OfficeNavigationBar { internal static class DesignNamespace { } }
