// Stands in for event-argument classes of Telerik UI for WinForms that the fragments only name (no members read).
using System;
using System.ComponentModel;

namespace Telerik.WinControls.UI.TreeMap
{
    public partial class TreeMapToolTipEventArgs : EventArgs { }
    public partial class TreeMapScreenTipEventArgs : EventArgs { }
    public partial class TreeMapItemPaintingEventArgs : EventArgs { }
    public partial class TreeMapItemPaintedEventArgs : EventArgs { }
    public partial class TreeMapItemEventArgs : EventArgs { }
    public partial class TreeMapItemCreatingEventArgs : EventArgs { }
    public partial class TreeMapItemChangingEventArgs : EventArgs { }
    public partial class TreeMapItemChangedEventArgs : EventArgs { }
    public partial class TreeMapGroupPaintingEventArgs : EventArgs { }
    public partial class TreeMapGroupPaintedEventArgs : EventArgs { }
    public partial class TreeMapGroupChangingEventArgs : EventArgs { }
    public partial class TreeMapGroupChangedEventArgs : EventArgs { }
}

namespace Telerik.WinControls.UI
{
    public partial class LegendItemElementCreatingEventArgs : EventArgs { }
    public partial class FadeAnimationEventArgs : EventArgs { }
    public partial class ImageChangedEventArgs : EventArgs { }
    public partial class ItemDataBindingEventArgs : EventArgs { }
    public partial class ItemDataBoundEventArgs : EventArgs { }
    public partial class ItemEnteringEventArgs : EventArgs { }
    public partial class ItemInitializedEventArgs : EventArgs { }
    public partial class ItemInitializingEventArgs : EventArgs { }
    public partial class ItemLeavingEventArgs : EventArgs { }
    public partial class ItemStyleChangedEventArgs : EventArgs { }
    public partial class ItemStyleChangingEventArgs : EventArgs { }
    public partial class ItemValidatedEventArgs : EventArgs { }
    public partial class ItemValidatingEventArgs : EventArgs { }
    public partial class ItemVisiblityStateChangingEventArgs : EventArgs { }
    public partial class LabelFormattingEventArgs : EventArgs { }
    public partial class LayoutLoadedEventArgs : EventArgs { }
    public partial class ListBindingCompleteEventArgs : EventArgs { }
    public partial class ListItemDataBindingEventArgs : EventArgs { }
    public partial class ListItemDataBoundEventArgs : EventArgs { }
    public partial class ListViewCellElementCreatingEventArgs : EventArgs { }
    public partial class ListViewCellFormattingEventArgs : EventArgs { }
    public partial class ListViewColumnCreatingEventArgs : EventArgs { }
    public partial class ListViewColumnEventArgs : EventArgs { }
    public partial class ListViewItemCancelEventArgs : EventArgs { }
    public partial class ListViewItemChangingEventArgs : EventArgs { }
    public partial class ListViewItemCreatingEventArgs : EventArgs { }
    public partial class ListViewItemEditedEventArgs : EventArgs { }
    public partial class ListViewItemEditingEventArgs : EventArgs { }
    public partial class ListViewItemEditorInitializedEventArgs : EventArgs { }
    public partial class ListViewItemEditorRequiredEventArgs : EventArgs { }
    public partial class ListViewItemEventArgs : EventArgs { }
    public partial class ListViewItemMouseEventArgs : EventArgs { }
    public partial class ListViewItemValidatingEventArgs : EventArgs { }
    public partial class ListViewItemValueChangedEventArgs : EventArgs { }
    public partial class ListViewItemValueChangingEventArgs : EventArgs { }
    public partial class ListViewTraversingEventArgs : EventArgs { }
    public partial class ListViewVisualItemCancelEventArgs : EventArgs { }
    public partial class ListViewVisualItemCreatingEventArgs : EventArgs { }
    public partial class ListViewVisualItemEventArgs : EventArgs { }
    public partial class ModeChangedEventArgs : EventArgs { }
    public partial class ModeChangingEventArgs : EventArgs { }
    public partial class NewCarouselItemCreatingEventArgs : EventArgs { }
    public partial class NodesNeededEventArgs : EventArgs { }
    public partial class OpenFileDialogOpeningEventArgs : EventArgs { }
    public partial class OutlookViewItemEventArgs : EventArgs { }
    public partial class OverflowEventArgs : EventArgs { }
    public partial class PageViewInstanceCreatedEventArgs : EventArgs { }
    public partial class PaintShapeEventArgs : EventArgs { }
    public partial class PaintSparkFillEventArgs : EventArgs { }
    public partial class PaintSparkStrokeEventArgs : EventArgs { }
    public partial class ParsingDateTimeEventArgs : EventArgs { }
    public partial class PrintCellFormattingEventArgs : EventArgs { }
    public partial class PrintCellPaintEventArgs : EventArgs { }
    public partial class PrintElementEventArgs : EventArgs { }
    public partial class PrintElementPaintEventArgs : EventArgs { }
    public partial class ProgressChangingEventArgs : EventArgs { }
    public partial class PropertyDisplayNameNeededEventArgs : EventArgs { }
    public partial class PropertyGridContextMenuOpeningEventArgs : EventArgs { }
    public partial class PropertyGridCustomGroupingEventArgs : EventArgs { }
    public partial class PropertyGridEditorRequiredEventArgs : EventArgs { }
    public partial class PropertyGridItemEditedEventArgs : EventArgs { }
    public partial class PropertyGridItemEditingEventArgs : EventArgs { }
    public partial class PropertyGridItemEditorInitializedEventArgs : EventArgs { }
    public partial class PropertyGridItemFormattingEventArgs : EventArgs { }
    public partial class PropertyGridItemValidatingEventArgs : EventArgs { }
    public partial class PropertyGridItemValueChangedEventArgs : EventArgs { }
    public partial class PropertyGridItemValueChangingEventArgs : EventArgs { }
    public partial class PropertyGridMouseEventArgs : EventArgs { }
    public partial class PropertyGridSelectedObjectChangedEventArgs : EventArgs { }
    public partial class PropertyGridSelectedObjectChangingEventArgs : EventArgs { }
    public partial class PropertyGridTraversingEventArgs : EventArgs { }
    public partial class PropertyStoreItemValueChangedEventArgs : EventArgs { }
    public partial class PropertyValidatedEventArgs : EventArgs { }
    public partial class PropertyValidatingEventArgs : EventArgs { }
    public partial class RadCheckedListDataItemCancelEventArgs : EventArgs { }
    public partial class RadGanttViewCancelEventArgs : EventArgs { }
    public partial class RadMenuItemDropDownCreatingEventArgs : EventArgs { }
    public partial class RadPanelScrollParametersEventArgs : EventArgs { }
    public partial class RadPopupClosedEventArgs : EventArgs { }
    public partial class RadPopupClosingEventArgs : CancelEventArgs { }
    public partial class RadPropertyBindingRequestedEventArgs : EventArgs { }
    public partial class RadPropertyGridCancelEventArgs : EventArgs { }
    public partial class RadPropertyGridEventArgs : EventArgs { }
    public partial class RadValidationEventArgs : EventArgs { }
    public partial class RangeChangedEventArgs : EventArgs { }
    public partial class RangeSelectorSelectionChangingEventArgs : EventArgs { }
    public partial class RenderElementEventArgs : EventArgs { }
    public partial class RowEnumeratorEventArgs : EventArgs { }
    public partial class RowFormattingEventArgs : EventArgs { }
    public partial class RowHeightChangedEventArgs : EventArgs { }
    public partial class RowHeightChangingEventArgs : EventArgs { }
    public partial class RowValidatedEventArgs : EventArgs { }
    public partial class RowValidatingEventArgs : EventArgs { }
    public partial class ScaleInitializingEventArgs : EventArgs { }
    public partial class ScrollNeedsEventArgs : EventArgs { }
    public partial class ScrollPanelEventArgs : EventArgs { }
    public partial class ScrollbarSynchronizationNeededEventArgs : EventArgs { }
    public partial class SearchProgressChangedEventArgs : EventArgs { }
    public partial class SelectedPageChangedEventArgs : EventArgs { }
    public partial class SelectedPageChangingEventArgs : EventArgs { }
    public partial class SelectionChangedEventArgs : EventArgs { }
    public partial class SelectionChangingEventArgs : EventArgs { }
    public partial class SelectionEventArgs : EventArgs { }
    public partial class SendMessageEventArgs : EventArgs { }
}

namespace Telerik.WinControls.VirtualKeyboard
{
    public partial class VirtualKeyboardLayoutChangedEventArgs : EventArgs { }
    public partial class VirtualKeyboardKeySentEventArgs : EventArgs { }
    public partial class VirtualKeyboardKeySendingEventArgs : EventArgs { }
}

namespace Telerik.WinControls.WindowAnimation
{
    public partial class AnimationEventArgs : EventArgs { }
}
