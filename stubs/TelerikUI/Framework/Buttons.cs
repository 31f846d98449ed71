// Stands in for button elements and small element types of Telerik UI for WinForms that the fragments derive from or name.
namespace Telerik.WinControls.Primitives
{
    /// <summary>Draws an element's border.</summary>
    public partial class BorderPrimitive : VisualElement { }
}

namespace Telerik.WinControls.UI
{
    /// <summary>A button element that keeps clicking while held down.</summary>
    public partial class RadRepeatButtonElement : RadButtonElement { }
}

namespace Telerik.WinControls.UI.Gauges
{
    public partial class GaugeVisualElement : LightVisualElement { }
}

namespace Telerik.WinControls.UI
{
    /// <summary>One page of a task dialog.</summary>
    public partial class RadTaskDialogPage { }
}

namespace Telerik.WinControls.UI
{
    /// <summary>A tab of a tabbed form's caption.</summary>
    public partial class RadTabbedFormControlItem : LightVisualElement { }
}

namespace Telerik.WinControls.UI.Gauges.DataVisualization { internal static class DataVisualizationNamespace { } }

namespace Telerik.WinControls.UI
{
    /// <summary>An item that can be clicked like a button.</summary>
    public partial class RadButtonItem : RadItem { }

    /// <summary>The arrow button that opens a drop-down.</summary>
    public partial class RadArrowButtonElement : RadButtonItem { }
}
