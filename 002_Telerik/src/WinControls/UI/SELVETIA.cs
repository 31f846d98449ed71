/*
 * Declares shared contracts for the UI layer: interfaces that components implement to join
 * time-span pickers, value editors, traversal, virtualized lists and layout, plus the enums and
 * event delegate types that pass between them. Nothing here holds state or runs logic; each
 * interface only fixes the members an implementer must provide, and each delegate fixes the
 * signature a handler must match. Some enums are bit flags whose combined members are the bitwise
 * OR of single bits, while others number their members explicitly and out of order, so integer
 * casts and default values depend on those exact numbers. One delegate sits in a nested Data
 * namespace, so its full name differs from its neighbours.
 */
namespace Telerik.WinControls.UI {
    
    
    /// <summary>
    /// Contract for the content part of a time-span picker. It exposes the items that make up the
    /// content, a TimeSpan value with separate MinValue and MaxValue properties, a ReadOnly switch,
    /// and calls for sizing, selection, localization and syncing with an owner. ComponentCreated
    /// uses a picker-specific handler type, while ComponentsCreated is a plain EventHandler that
    /// carries no per-component data.
    /// </summary>
    public interface ITimeSpanPickerContentElement {
        
        RadItemOwnerCollection Components { get; }
        
        event TimeSpanPickerComponentCreatedEventHandler ComponentCreated;
        
        event System.EventHandler ComponentsCreated;
        
        System.TimeSpan Value { get; set; }
        
        System.TimeSpan MinValue { get; set; }
        
        System.TimeSpan MaxValue { get; set; }
        
        bool ReadOnly { get; set; }
        
        /// <summary>
        /// The invalidate flag lets a caller choose between a fresh measurement and whatever the
        /// implementer keeps; the result is an integer Size, not the float SizeF used by the layout
        /// interfaces further down.
        /// </summary>
        System.Drawing.Size GetDesiredSize(bool invalidate);
        
        /// <summary>
        /// This method exists next to the settable Value property, so implementers must keep the
        /// two paths consistent when either one changes the value.
        /// </summary>
        void SetValue(System.TimeSpan value);
        
        /// <summary>
        /// The argument is a nullable TimeSpan, so callers may pass null; ClearSelection is a
        /// separate call, and implementers decide whether null means the same thing.
        /// </summary>
        void SetSelected(System.Nullable<System.TimeSpan> value);
        
        void ClearSelection();
        
        /// <summary>
        /// The owner interface below types its Value as object, so a TimeSpan handed to the owner
        /// through this path is boxed, and the owner must cast it back.
        /// </summary>
        void UpdateOwnerValue();
        
        void PrepareContent();
        
        void UpdateLocalization();
    }
    
    /// <summary>
    /// The host side of a time-span picker. It gives the content element a mask provider, a
    /// settable value, culture and format, and a way to close the popup that contains the content.
    /// </summary>
    public interface ITimeSpanPickerContentElementOwner {
        
        MaskTimeSpanProvider TimeSpanProvider { get; }
        
        /// <summary>
        /// Value is object rather than TimeSpan, so it can hold null or any boxed type; readers
        /// must check the runtime type before they cast.
        /// </summary>
        object Value { get; set; }
        
        /// <summary>
        /// Culture and Format are both settable, and the content element reads them through this
        /// interface. Any formatting it does depends on their current values, not on values
        /// captured earlier.
        /// </summary>
        System.Globalization.CultureInfo Culture { get; set; }
        
        string Format { get; set; }
        
        void CloseOwnerPopup();
    }
    
    /// <summary>
    /// Gives positional, read-only access through Count and an int indexer, so a caller can walk
    /// items by index without an enumerator. Items come back as object and must be cast by the
    /// caller.
    /// </summary>
    public interface ITraversable {
        
        int Count { get; }
        
        object this[int index] { get; }
    }
    
    /// <summary>
    /// An enumerator that is also enumerable, so it can be used directly in foreach. It adds
    /// backward movement (MovePrevious) and a jump to the end (MoveToEnd) to the forward-only
    /// IEnumerator contract. It also carries IDisposable through IEnumerator&lt;T&gt;, so a
    /// consumer should dispose it when finished.
    /// </summary>
    public interface ITraverser<T> : System.Collections.Generic.IEnumerator<T>, System.IDisposable, System.Collections.IEnumerator, System.Collections.IEnumerable {
        
        /// <summary>
        /// Position has both a getter and a setter and is typed as object, so a caller can read the
        /// current spot and later write that same value back to restore it. Its concrete type is up
        /// to the implementer.
        /// </summary>
        object Position { set; get; }
        
        /// <summary>
        /// Returns bool like MoveNext, so a caller can loop backward with the same pattern it uses
        /// going forward.
        /// </summary>
        bool MovePrevious();
        
        bool MoveToEnd();
    }
    
    /// <summary>
    /// An enumerator over RadTreeNode that adds backward movement through MovePrev. Unlike
    /// ITraverser&lt;T&gt;, it does not extend IEnumerable, so it cannot be used directly in
    /// foreach.
    /// </summary>
    public interface ITreeNodeEnumerator : System.Collections.Generic.IEnumerator<RadTreeNode>, System.IDisposable, System.Collections.IEnumerator {
        
        bool MovePrev();
    }
    
    /// <summary>
    /// Contract for an editor bound to one value. Initialize gives it an owner and a starting
    /// value, both as object. BeginEdit and EndEdit bracket an edit, and Validate checks the value.
    /// The five events let outside code observe or cancel each stage.
    /// </summary>
    public interface IValueEditor {
        
        void Initialize(object owner, object value);
        
        void BeginEdit();
        
        /// <summary>
        /// EndEdit and Validate both return bool, so a caller can tell whether the edit or the
        /// check succeeded without relying on an exception.
        /// </summary>
        bool EndEdit();
        
        bool Validate();
        
        object Value { get; set; }
        
        /// <summary>
        /// Validating uses CancelEventHandler, so a handler can set Cancel on the CancelEventArgs
        /// to stop validation. Validated is a plain EventHandler with no such option.
        /// </summary>
        event System.ComponentModel.CancelEventHandler Validating;
        
        event System.EventHandler Validated;
        
        /// <summary>
        /// ValueChanging and ValidationError use their own handler types, whose argument classes
        /// carry the change or error details.
        /// </summary>
        event ValueChangingEventHandler ValueChanging;
        
        event System.EventHandler ValueChanged;
        
        event ValidationErrorEventHandler ValidationError;
    }
    
    /// <summary>
    /// A single rendering entry point. The context is untyped, so each implementation decides what
    /// object it expects and must cast it.
    /// </summary>
    public interface IView {
        
        void Render(object context);
    }
    
    /// <summary>
    /// Creates, reuses, sizes and caches elements that display items of type T in a virtualized
    /// view. The same (element, data, context) triple is passed to ShouldUpdate and IsCompatible,
    /// so the decision to reuse or refresh an element can depend on where it will be shown as well
    /// as on the data.
    /// </summary>
    public interface IVirtualizedElementProvider<T> {
        
        IVirtualizedElement<T> GetElement(T data, object context);
        
        /// <summary>
        /// Returns bool, so the caller learns from the implementer whether the element was taken
        /// into the cache.
        /// </summary>
        bool CacheElement(IVirtualizedElement<T> element);
        
        bool ShouldUpdate(IVirtualizedElement<T> element, T data, object context);
        
        bool IsCompatible(IVirtualizedElement<T> element, T data, object context);
        
        /// <summary>
        /// The two overloads measure either from raw data, before any element exists, or from an
        /// already-built element. DefaultElementSize is settable so callers can supply a fallback
        /// size.
        /// </summary>
        System.Drawing.SizeF GetElementSize(T data);
        
        System.Drawing.SizeF GetElementSize(IVirtualizedElement<T> element);
        
        System.Drawing.SizeF DefaultElementSize { get; set; }
        
        void ClearCache();
    }
    
    /// <summary>
    /// An element that a provider binds to one data item. Attach takes the data and a context,
    /// Detach unbinds, Synchronize refreshes the element from its current Data, and IsCompatible
    /// lets the element itself judge whether it can show other data.
    /// </summary>
    public interface IVirtualizedElement<T> {
        
        T Data { get; }
        
        void Attach(T data, object context);
        
        void Detach();
        
        void Synchronize();
        
        bool IsCompatible(T data, object context);
    }
    
    /// <summary>
    /// A two-pass layout part. Measure takes the available space and returns a size, and Arrange
    /// takes final bounds and returns a size. Bounds and DesiredSize are read-only, so they change
    /// only through these calls or the implementer's own code.
    /// </summary>
    public interface IVisualLayoutPart {
        
        System.Drawing.RectangleF Bounds { get; }
        
        System.Drawing.SizeF DesiredSize { get; }
        
        /// <summary>
        /// Margin and Padding use the WinForms Padding type, which holds int values, while all
        /// sizes and bounds here are float. Implementers convert between the two when they combine
        /// them.
        /// </summary>
        System.Windows.Forms.Padding Margin { get; set; }
        
        System.Windows.Forms.Padding Padding { get; set; }
        
        System.Drawing.SizeF Measure(System.Drawing.SizeF availableSize);
        
        System.Drawing.SizeF Arrange(System.Drawing.RectangleF bounds);
    }
    
    /// <summary>
    /// Internal hook for XML reading: an implementer receives each XmlAttribute passed to it here.
    /// Being internal, it can only be implemented inside this assembly.
    /// </summary>
    internal interface IXmlTreeSerializable {
        
        void ReadUnknownAttribute(System.Xml.XmlAttribute attribute);
    }
    
    public enum IconVisibility {
        
        Visible = 0,
        
        Hidden = 1,
    }
    
    public delegate void ImageChangedEventHandler(object sender, ImageChangedEventArgs e);
    
    /// <summary>
    /// Values are explicit and start at 0, so a zero-initialized InputType field reads as Mouse.
    /// </summary>
    public enum InputType {
        
        Mouse = 0,
        
        Keyboard = 1,
        
        Code = 2,
    }
    
    public enum InsertPosition {
        
        Before = 0,
        
        After = 1,
    }
    
    public delegate void ItemDataBindingEventHandler(object sender, ItemDataBindingEventArgs e);
    
    public delegate void ItemDataBoundEventHandler(object sender, ItemDataBoundEventArgs e);
    
    public delegate void ItemEnteringEventHandler(object sender, ItemEnteringEventArgs e);
    
    public delegate void ItemInitializedEventHandler(object sender, ItemInitializedEventArgs e);
    
    public delegate void ItemInitializingEventHandler(object sender, ItemInitializingEventArgs e);
    
    public delegate void ItemLeavingEventHandler(object sender, ItemLeavingEventArgs e);
    
    /// <summary>
    /// Three explicit values from 0 to 2. A default field value is Discrete.
    /// </summary>
    public enum ItemScrollerScrollModes {
        
        Discrete = 0,
        
        Smooth = 1,
        
        Deferred = 2,
    }
    
    public delegate void ItemStyleChangedEventHandler(object sender, ItemStyleChangedEventArgs args);
    
    public delegate void ItemStyleChangingEventHandler(object sender, ItemStyleChangingEventArgs args);
    
    /// <summary>
    /// Each non-None member names a move from one item style to another. None is 0, so a freshly
    /// initialized value means no transition.
    /// </summary>
    public enum ItemStyleContext {
        
        None = 0,
        
        SimplifiedToDefault = 1,
        
        DefaultToSimplified = 2,
        
        SimplifiedToDropDown = 3,
        
        DropDownToSimplified = 4,
    }
    
    public enum ItemTextComparisonMode {
        
        DataText = 0,
        
        UserText = 1,
    }
    
    public delegate void ItemValidatedEventHandler(object sender, ItemValidatedEventArgs e);
    
    public delegate void ItemValidatingEventHandler(object sender, ItemValidatingEventArgs e);
    
    public delegate void ItemVisiblityStateChangingEventHandler(object sender, ItemVisiblityStateChangingEventArgs args);
    
    /// <summary>
    /// Generic delegate, so each item type T gets its own handler type; a handler for one T cannot
    /// be attached where another T is expected.
    /// </summary>
    public delegate void ItemsNavigatingEventHandler<T>(object sender, ItemsNavigatingEventArgs<T> e);
    
    /// <summary>
    /// Sixteen members numbered 0 through 15 with no gaps. Casting an int outside that range gives
    /// an unnamed value, not an exception.
    /// </summary>
    public enum KnownEvents {
        
        CurrentChanged = 0,
        
        PropertyChanged = 1,
        
        CollectionChanged = 2,
        
        ViewChanged = 3,
        
        RowsRemoved = 4,
        
        PropertyChanging = 5,
        
        TemplateDataSourceInitializing = 6,
        
        ColumnDataSourceInitializing = 7,
        
        LocalizationProviderChanged = 8,
        
        SummaryItemChanged = 9,
        
        HierarchyChanged = 10,
        
        ActiveViewChanged = 11,
        
        RowInvalidated = 12,
        
        BatchPropertyChanged = 13,
        
        Dispose = 14,
        
        BeginEdit = 15,
    }
    
    public delegate void LabelFormattingEventHandler(object sender, LabelFormattingEventArgs e);
    
    public enum LayoutControlDropPosition {
        
        Left = 0,
        
        Right = 1,
        
        Top = 2,
        
        Bottom = 3,
        
        Center = 4,
    }
    
    public enum LayoutItemTextPosition {
        
        Top = 0,
        
        Bottom = 1,
        
        Left = 2,
        
        Right = 3,
    }
    
    public enum LayoutItemTextSizeMode {
        
        Proportional = 0,
        
        Fixed = 1,
    }
    
    public delegate void LayoutLoadedEventHandler(object sender, LayoutLoadedEventArgs e);
    
    public enum LegendPosition {
        
        Right = 0,
        
        Bottom = 1,
        
        Left = 2,
        
        Top = 3,
        
        Float = 4,
    }
    
    public enum LineSide {
        
        Bottom = 0,
        
        Top = 1,
        
        Right = 2,
        
        Left = 3,
    }
    
    public delegate void ListBindingCompleteEventHandler(object sender, ListBindingCompleteEventArgs e);
    
    /// <summary>
    /// None is 0, so an uninitialized field means no filter selection. Null and NotNull are
    /// separate members with values 2 and 3.
    /// </summary>
    public enum ListFilterSelectedMode {
        
        None = 0,
        
        All = 1,
        
        Null = 2,
        
        NotNull = 3,
        
        Custom = 4,
    }
    
    public delegate void ListItemDataBindingEventHandler(object sender, ListItemDataBindingEventArgs args);
    
    public delegate void ListItemDataBoundEventHandler(object sender, ListItemDataBoundEventArgs args);
    
    /// <summary>
    /// None is 1 and Fill is 2. No member has value 0, so a zero-initialized field of this type
    /// matches neither named value.
    /// </summary>
    public enum ListViewAutoSizeColumnsMode {
        
        None = 1,
        
        Fill = 2,
    }
    
    /// <summary>
    /// Numbering starts at 1 (None), so default(ListViewBestFitColumnMode) is 0 and matches no
    /// member. The type has no Flags attribute.
    /// </summary>
    public enum ListViewBestFitColumnMode {
        
        None = 1,
        
        HeaderCells = 2,
        
        DataCells = 4,
        
        AllCells = 12,
    }
    
    public delegate void ListViewCellElementCreatingEventHandler(object sender, ListViewCellElementCreatingEventArgs e);
    
    public delegate void ListViewCellFormattingEventHandler(object sender, ListViewCellFormattingEventArgs e);
    
    public delegate void ListViewColumnCreatingEventHandler(object sender, ListViewColumnCreatingEventArgs e);
    
    public delegate void ListViewColumnEventHandler(object sender, ListViewColumnEventArgs e);
    
    public delegate void ListViewItemCancelEventHandler(object sender, ListViewItemCancelEventArgs e);
    
    public delegate void ListViewItemChangingEventHandler(object sender, ListViewItemChangingEventArgs e);
    
    public delegate void ListViewItemCreatingEventHandler(object sender, ListViewItemCreatingEventArgs e);
    
    public delegate void ListViewItemEditedEventHandler(object sender, ListViewItemEditedEventArgs e);
    
    public delegate void ListViewItemEditingEventHandler(object sender, ListViewItemEditingEventArgs e);
    
    public delegate void ListViewItemEditorInitializedEventHandler(object sender, ListViewItemEditorInitializedEventArgs e);
    
    public delegate void ListViewItemEditorRequiredEventHandler(object sender, ListViewItemEditorRequiredEventArgs e);
    
    public delegate void ListViewItemMouseEventHandler(object sender, ListViewItemMouseEventArgs e);
    
    public delegate void ListViewItemValidatingEventHandler(object sender, ListViewItemValidatingEventArgs e);
    
    public delegate void ListViewItemValueChangedEventHandler(object sender, ListViewItemValueChangedEventArgs e);
    
    public delegate void ListViewItemValueChangingEventHandler(object sender, ListViewItemValueChangingEventArgs e);
    
    public delegate void ListViewTraversingEventHandler(object sender, ListViewTraversingEventArgs e);
    
    public enum ListViewType {
        
        ListView = 0,
        
        IconsView = 1,
        
        DetailsView = 2,
    }
    
    public delegate void ListViewVisualItemCancelEventHandler(object sender, ListViewVisualItemCancelEventArgs e);
    
    /// <summary>
    /// Nine members numbered 0 through 8. The default value is None.
    /// </summary>
    public enum MaskType {
        
        None = 0,
        
        DateTime = 1,
        
        Numeric = 2,
        
        Standard = 3,
        
        Regex = 4,
        
        IP = 5,
        
        EMail = 6,
        
        FreeFormDateTime = 7,
        
        TimeSpan = 8,
    }
    
    public enum MenuItemsPosition {
        
        Bottom = 0,
        
        Top = 1,
    }
    
    public enum MergeCellsEditMode {
        
        CurrentCell = 0,
        
        VisibleCells = 1,
    }
    
    public enum MergeCellsMode {
        
        None = 0,
        
        Vertical = 1,
        
        Horizontal = 2,
    }
    
    public delegate void ModeChangedEventHandler(object sender, ModeChangedEventArgs e);
    
    public delegate void ModeChangingEventHandler(object sender, ModeChangingEventArgs e);
    
    /// <summary>
    /// Members are powers of two from 1 to 32, but the type has no Flags attribute and no zero
    /// member, so a zero-initialized value matches none of them.
    /// </summary>
    public enum MonthLayout {
        
        Layout_7columns_x_6rows = 1,
        
        Layout_14columns_x_3rows = 2,
        
        Layout_21columns_x_2rows = 4,
        
        Layout_7rows_x_6columns = 8,
        
        Layout_14rows_x_3columns = 16,
        
        Layout_21rows_x_2columns = 32,
    }
    
    /// <summary>
    /// A Flags enum with six single bits. All is 63 = 1+2+4+8+16+32, so it contains every trigger.
    /// A combined value such as LeftClick|RightDoubleClick is 1+16 = 17, and a check like (value
    /// &amp; MiddleClick) != 0 tests one trigger.
    /// </summary>
    [System.FlagsAttribute()]
    public enum MouseActivationEvent {
        
        LeftClick = 1,
        
        RightClick = 2,
        
        MiddleClick = 4,
        
        LeftDoubleClick = 8,
        
        RightDoubleClick = 16,
        
        MiddleDoubleClick = 32,
        
        All = 63,
    }
    
    /// <summary>
    /// Internal, numbered 0 to 3. Only code in this assembly can use it.
    /// </summary>
    internal enum MouseNotification {
        
        MouseUp = 0,
        
        MouseDown = 1,
        
        MouseDrag = 2,
        
        Click = 3,
    }
    
    public enum MultiLineItemFitMode {
        
        None = 0,
        
        Reflow = 1,
    }
    
    public enum NavigationButtonsPosition {
        
        Left = 0,
        
        Right = 1,
        
        Top = 2,
        
        Bottom = 3,
    }
    
    public enum NavigationViewDisplayModes {
        
        Auto = 0,
        
        Minimal = 1,
        
        Compact = 2,
        
        Expanded = 3,
    }
    
    public enum NavigationViewHierarchyPopupExpandMode {
        
        OnItemClick = 0,
        
        OnItemMouseOver = 1,
    }
    
    public enum NavigationViewItemExpandCollapseMode {
        
        OnItemClick = 0,
        
        OnExpanderClick = 1,
    }
    
    public enum NavigationViewItemPinPosition {
        
        None = 0,
        
        Header = 1,
        
        Footer = 2,
    }
    
    public delegate void NewCarouselItemCreatingEventHandler(object sender, NewCarouselItemCreatingEventArgs e);
    
    public delegate void NodesNeededEventHandler(object sender, NodesNeededEventArgs e);
    
    public enum NotifyIconAnimationType {
        
        None = 0,
        
        Fade = 1,
        
        Slide = 2,
    }
    
    /// <summary>
    /// A Flags enum of eight single bits from 1 to 128. A caller ORs the parts it needs, for
    /// example Message|Icon|Tip = 1+2+4 = 7. There is no named zero member, so an empty set shows
    /// up as the number 0.
    /// </summary>
    [System.FlagsAttribute()]
    internal enum NotifyIconFlags {
        
        Message = 1,
        
        Icon = 2,
        
        Tip = 4,
        
        State = 8,
        
        Info = 16,
        
        GuidItem = 32,
        
        Realtime = 64,
        
        ShowTip = 128,
    }
    
    /// <summary>
    /// Fields are laid out in declaration order by default for a struct. Handle is an IntPtr, so
    /// its width, and the struct's total size, is 4 bytes larger on a 64-bit process than on a
    /// 32-bit one. The Size field can record that size for a receiver.
    /// </summary>
    internal struct NotifyIconIdentifier {
        
        public int Size;
        
        public System.IntPtr Handle;
        
        public int Id;
        
        public System.Guid GuidItem;
    }
    
    /// <summary>
    /// Five contiguous values from 0 to 4. The default value is Add.
    /// </summary>
    internal enum NotifyIconMessage {
        
        Add = 0,
        
        Modify = 1,
        
        Delete = 2,
        
        SetFocus = 3,
        
        SetVersion = 4,
    }
    
    /// <summary>
    /// Values are 0, 3 and 4, with no 1 or 2. Code must not step through the members by
    /// incrementing an int.
    /// </summary>
    internal enum NotifyIconVersion {
        
        Win95 = 0,
        
        Win2000 = 3,
        
        Vista = 4,
    }
    
    /// <summary>
    /// Default is Date (0). DateTime is a separate member with value 2, not a bitwise combination
    /// of Date and Time.
    /// </summary>
    public enum NullValueCheckMode {
        
        Date = 0,
        
        Time = 1,
        
        DateTime = 2,
    }
    
    /// <summary>
    /// None is 0, so a zero-initialized field means no condition. The other two members are 1 and
    /// 2, and the type has no Flags attribute.
    /// </summary>
    public enum OpacityChangeConditions {
        
        None = 0,
        
        SelectedIndex = 1,
        
        ZIndex = 2,
    }
    
    public delegate void OpenFileDialogOpeningEventHandler(object sender, OpenFileDialogOpeningEventArgs e);
    
    public delegate void OutlookViewItemEventHandler(object sender, OutlookViewItemEventArgs args);
    
    public delegate void OverflowGripDragHandler(object sender, OverflowEventArgs args);
    
    public enum PageViewContentOrientation {
        
        Auto = 0,
        
        Horizontal = 1,
        
        Horizontal180 = 2,
        
        Vertical90 = 3,
        
        Vertical270 = 4,
    }
    
    public delegate void PageViewInstanceCreatedEventHandler(object sender, PageViewInstanceCreatedEventArgs e);
    
    public enum PageViewItemButtonsAlignment {
        
        Overlay = 0,
        
        ButtonsBeforeContent = 1,
        
        ContentBeforeButtons = 2,
        
        ButtonsAboveContent = 3,
        
        ContentAboveButtons = 4,
    }
    
    public enum PageViewItemDragMode {
        
        None = 0,
        
        Preview = 1,
        
        Immediate = 2,
    }
    
    /// <summary>
    /// A Flags enum in which Individual = 0 means no bits are set, and EqualSize = 3 =
    /// EqualWidth|EqualHeight. Because Individual is zero, HasFlag(Individual) returns true for
    /// every value, so test for it with == instead.
    /// </summary>
    [System.FlagsAttribute()]
    public enum PageViewItemSizeMode {
        
        Individual = 0,
        
        EqualWidth = 1,
        
        EqualHeight = 2,
        
        EqualSize = 3,
    }
    
    /// <summary>
    /// A single member with value 0, which is also the default of every field of this type.
    /// </summary>
    public enum PageViewItemType {
        
        GroupHeaderItem = 0,
    }
    
    public enum PageViewMode {
        
        Strip = 0,
        
        Stack = 1,
        
        Outlook = 2,
        
        ExplorerBar = 3,
        
        Backstage = 4,
        
        NavigationView = 5,
        
        OfficeNavigationBar = 6,
    }
    
    public delegate void PaintShapeEventHandler(object sender, PaintShapeEventArgs e);
    
    public delegate void PaintSparkFillEventHandler(object sender, PaintSparkFillEventArgs e);
    
    public delegate void PaintSparkStrokeEventHandler(object sender, PaintSparkStrokeEventArgs e);
    
    /// <summary>
    /// ZoomAndScroll is 3, numerically Zoom|Scroll (1|2), but the type has no Flags attribute.
    /// </summary>
    public enum PanoramaMouseWheelBehavior {
        
        None = 0,
        
        Zoom = 1,
        
        Scroll = 2,
        
        ZoomAndScroll = 3,
    }
    
    public delegate void ParsingDateTimeEventHandler(object sender, ParsingDateTimeEventArgs e);
    
    /// <summary>
    /// Eleven members numbered 0 through 10. Member names such as MiliSeconds, h12 and h24 are the
    /// identifiers code must use, as spelled.
    /// </summary>
    public enum PartTypes {
        
        ReadOnly = 0,
        
        Day = 1,
        
        MiliSeconds = 2,
        
        h12 = 3,
        
        h24 = 4,
        
        Minutes = 5,
        
        Month = 6,
        
        Seconds = 7,
        
        AmPm = 8,
        
        Year = 9,
        
        Character = 10,
    }
    
    public delegate void PictureBoxImageEditedEventHandler(object sender, PictureBoxImageEditedEventArgs e);
    
    public delegate void PictureBoxImageEditorOpeningEventHandler(object sender, PictureBoxImageEditorOpeningEventArgs e);
    
    public delegate void PictureBoxPanelAnimationStartingEventHandler(object sender, PictureBoxPanelAnimationStartingEventArgs e);
    
    public enum PictureBoxPanelDisplayMode {
        
        Always = 0,
        
        OnMouseHover = 1,
        
        None = 2,
    }
    
    public enum PictureBoxPanelOverflowMode {
        
        HorizontalOverVertical = 0,
        
        VerticalOverHorizontal = 1,
    }
    
    public enum PieLabelModes {
        
        Horizontal = 0,
        
        Radial = 1,
    }
    
    /// <summary>
    /// None is 2, so a zero-initialized field reads as Left, not None; code that wants no pinning
    /// must set None explicitly.
    /// </summary>
    public enum PinnedColumnPosition {
        
        Left = 0,
        
        Right = 1,
        
        None = 2,
    }
    
    public enum PinnedItemsPosition {
        
        Front = 0,
        
        Back = 1,
    }
    
    /// <summary>
    /// As with columns, None is 2 and the default value is Top.
    /// </summary>
    public enum PinnedRowPosition {
        
        Top = 0,
        
        Bottom = 1,
        
        None = 2,
    }
    
    /// <summary>
    /// Both is 3, numerically Fade|Easing (1|2), though the type has no Flags attribute.
    /// </summary>
    public enum PopupAnimationTypes {
        
        None = 0,
        
        Fade = 1,
        
        Easing = 2,
        
        Both = 3,
    }
    
    /// <summary>
    /// A Flags enum with None = 0. Deactivate|TimeOut gives 3, a combination that has no named
    /// member, so test single bits with &amp; rather than ==.
    /// </summary>
    [System.FlagsAttribute()]
    public enum PopupCloseMode {
        
        None = 0,
        
        Deactivate = 1,
        
        TimeOut = 2,
    }
    
    /// <summary>
    /// Default is Ready (0). The five states run from 0 to 4.
    /// </summary>
    public enum PopupEditorState {
        
        Ready = 0,
        
        Typing = 1,
        
        Filtering = 2,
        
        Rotating = 3,
        
        Selecting = 4,
    }
    
    namespace Data {
    /// <summary>
    /// This delegate sits in the nested namespace Telerik.WinControls.UI.Data, so code outside it
    /// needs that qualifier or a using directive to refer to it.
    /// </summary>
    public delegate void PositionChangingEventHandler(object sender, PositionChangingEventArgs e);
    }
    
    public delegate void PrintCellFormattingEventHandler(object sender, PrintCellFormattingEventArgs e);
    
    public delegate void PrintCellPaintEventHandler(object sender, PrintCellPaintEventArgs e);
    
    public delegate void PrintElementEventHandler(object sender, PrintElementEventArgs e);
    
    public delegate void PrintElementPaintEventHandler(object sender, PrintElementPaintEventArgs e);
    
    public enum PrintFitWidthMode {
        
        FitPageWidth = 0,
        
        NoFitCentered = 1,
        
        NoFit = 2,
    }
    
    /// <summary>
    /// Eighteen members numbered 0 through 17 with no gaps, one for each kind of property change on
    /// a progress bar.
    /// </summary>
    public enum ProgressBarSenderEvent {
        
        ValueChanged = 0,
        
        MinimumChanged = 1,
        
        MaximumChanged = 2,
        
        StepChanged = 3,
        
        StepWidthChanged = 4,
        
        DashChanged = 5,
        
        HatchChanged = 6,
        
        IntegralDashChanged = 7,
        
        TextChanged = 8,
        
        SeparatorWidthChanged = 9,
        
        TextOrientationChanged = 10,
        
        TextAlignmentChanged = 11,
        
        ProgressOrientationChanged = 12,
        
        ShowProgressIndicatorsChanged = 13,
        
        SeparatorColorChanged = 14,
        
        SeparatorGradientAngleChanged = 15,
        
        SeparatorColorStopChanged = 16,
        
        SeparatorNumberOfColorChanged = 17,
    }
    
    /// <summary>
    /// Internal, so only this assembly can declare events or handlers of this type.
    /// </summary>
    internal delegate void ProgressChangingEventHandler(object sender, ProgressChangingEventArgs e);
    
    public delegate void PropertyDisplayNameNeededEventHandler(object sender, PropertyDisplayNameNeededEventArgs e);
    
    public enum PropertyGridBestFitMode {
        
        MaximizeLabelColumnVisibility = 0,
        
        MaximizeValueColumnVisibility = 1,
        
        MaximizeVisibility = 2,
    }
    
    public delegate void PropertyGridContextMenuOpeningEventHandler(object sender, PropertyGridContextMenuOpeningEventArgs e);
    
    public delegate void PropertyGridCustomGroupingEventHandler(object sender, PropertyGridCustomGroupingEventArgs e);
    
    public delegate void PropertyGridEditorRequiredEventHandler(object sender, PropertyGridEditorRequiredEventArgs e);
    
    public delegate void PropertyGridItemEditedEventHandler(object sender, PropertyGridItemEditedEventArgs e);
    
    public delegate void PropertyGridItemEditingEventHandler(object sender, PropertyGridItemEditingEventArgs e);
    
    public delegate void PropertyGridItemEditorInitializedEventHandler(object sender, PropertyGridItemEditorInitializedEventArgs e);
    
    public delegate void PropertyGridItemFormattingEventHandler(object sender, PropertyGridItemFormattingEventArgs e);
    
    public delegate void PropertyGridItemValidatingEventHandler(object sender, PropertyGridItemValidatingEventArgs e);
    
    public delegate void PropertyGridItemValueChangedEventHandler(object sender, PropertyGridItemValueChangedEventArgs e);
    
    public delegate void PropertyGridItemValueChangingEventHandler(object sender, PropertyGridItemValueChangingEventArgs e);
    
    public delegate void PropertyGridMouseEventHandler(object sender, PropertyGridMouseEventArgs e);
    
    public delegate void PropertyGridSelectedObjectChangedEventHandler(object sender, PropertyGridSelectedObjectChangedEventArgs e);
    
    public delegate void PropertyGridSelectedObjectChangingEventHandler(object sender, PropertyGridSelectedObjectChangingEventArgs e);
    
    public delegate void PropertyGridTraversingEventHandler(object sender, PropertyGridTraversingEventArgs e);
    
    public delegate void PropertyStoreItemValueChangedEventHandler(object sender, PropertyStoreItemValueChangedEventArgs e);
    
    public delegate void PropertyValidatedEventHandler(object sender, PropertyValidatedEventArgs e);
    
    public delegate void PropertyValidatingEventHandler(object sender, PropertyValidatingEventArgs e);
    
    public delegate void RadCheckedListDataItemCancelEventHandler(object sender, RadCheckedListDataItemCancelEventArgs e);
    
    public delegate void RadCheckedListDataItemEventHandler(object sender, RadCheckedListDataItemEventArgs e);
    
    /// <summary>
    /// This delegate breaks the (sender, args) pattern. It passes the collection, the target row
    /// element and the operation as three separate parameters, so standard EventHandler-style code
    /// cannot adapt to it.
    /// </summary>
    public delegate void RadCommandBarLinesElementCollectionItemChangedDelegate(RadCommandBarLinesElementCollection changed, CommandBarRowElement target, ItemsChangeOperation operation);
    
    /// <summary>
    /// Thirteen members from 0 to 12. The default value is None.
    /// </summary>
    public enum RadCommandBarRole {
        
        None = 0,
        
        RowElement = 1,
        
        FirstStrip = 2,
        
        SecondStrip = 3,
        
        FirstItem = 4,
        
        PreviousItem = 5,
        
        NextItem = 6,
        
        LastItem = 7,
        
        NewItem = 8,
        
        DeleteItem = 9,
        
        PositionItem = 10,
        
        CountItem = 11,
    }
    
    public enum RadDirection {
        
        Left = 0,
        
        Right = 1,
        
        Up = 2,
        
        Down = 3,
    }
    
    public delegate void RadGanttViewCancelEventHandler(object sender, RadGanttViewCancelEventArgs e);
    
    /// <summary>
    /// The grid, new-row and virtual-grid Enter-key enums share the values 0 to 2 for the same
    /// names, but they are distinct types, so converting between them needs an explicit cast.
    /// </summary>
    public enum RadGridViewEnterKeyMode {
        
        None = 0,
        
        EnterMovesToNextCell = 1,
        
        EnterMovesToNextRow = 2,
    }
    
    /// <summary>
    /// Adds EnterMovesToLastAddedRow = 3, which has no counterpart in RadGridViewEnterKeyMode.
    /// Casting 3 to that enum gives an unnamed value.
    /// </summary>
    public enum RadGridViewNewRowEnterKeyMode {
        
        None = 0,
        
        EnterMovesToNextCell = 1,
        
        EnterMovesToNextRow = 2,
        
        EnterMovesToLastAddedRow = 3,
    }
    
    public enum RadGridViewSplitMode {
        
        None = 0,
        
        Horizontal = 1,
        
        Vertical = 2,
    }
    
    public enum RadGroupBoxStyle {
        
        Standard = 0,
        
        Office = 1,
    }
    
    /// <summary>
    /// Center is 0, so it is the default, and Left is 2; numeric order does not follow
    /// left-to-right order.
    /// </summary>
    public enum RadHorizontalAlignment {
        
        Center = 0,
        
        Right = 1,
        
        Left = 2,
        
        Stretch = 3,
    }
    
    /// <summary>
    /// Six members from 0 to 5. The default value is None.
    /// </summary>
    public enum RadImageLayout {
        
        None = 0,
        
        Tile = 1,
        
        Center = 2,
        
        Stretch = 3,
        
        Zoom = 4,
        
        FitIntoBounds = 5,
    }
    
    public delegate void RadMenuItemDropDownCreatingEventHandler(object sender, RadMenuItemDropDownCreatingEventArgs e);
    
    public delegate void RadPanelScrollParametersHandler(object sender, RadPanelScrollParametersEventArgs args);
    
    /// <summary>
    /// Values are 0, 1, 3, 4 and 5; no member has value 2. Casting 2 to this type yields an unnamed
    /// value.
    /// </summary>
    public enum RadPopupCloseReason {
        
        AppFocusChange = 0,
        
        Mouse = 1,
        
        Keyboard = 3,
        
        CloseCalled = 4,
        
        ParentClosed = 5,
    }
    
    public delegate void RadPopupClosedEventHandler(object sender, RadPopupClosedEventArgs args);
    
    public delegate void RadPopupClosingEventHandler(object sender, RadPopupClosingEventArgs args);
    
    public delegate void RadPopupFadeAnimationFinishedEventHandler(object sender, FadeAnimationEventArgs args);
    
    /// <summary>
    /// Opened handlers get plain EventArgs, while Opening handlers get CancelEventArgs and can set
    /// Cancel.
    /// </summary>
    public delegate void RadPopupOpenedEventHandler(object sender, System.EventArgs args);
    
    public delegate void RadPopupOpeningEventHandler(object sender, System.ComponentModel.CancelEventArgs args);
    
    /// <summary>
    /// A Flags enum of four single bits, with None = 0. A corner is expressed as a combination, for
    /// example Left|Top = 1+4 = 5.
    /// </summary>
    [System.FlagsAttribute()]
    public enum RadPosition {
        
        None = 0,
        
        Left = 1,
        
        Right = 2,
        
        Top = 4,
        
        Bottom = 8,
    }
    
    internal delegate void RadPropertyBindingRequestedEventHandler(object sender, RadPropertyBindingRequestedEventArgs e);
    
    /// <summary>
    /// Values are 0, 1 and 4, with nothing at 2 or 3. BeginEditProgrammatically is also 4 in
    /// RadVirtualGridBeginEditMode, but the two are separate types.
    /// </summary>
    public enum RadPropertyGridBeginEditModes {
        
        BeginEditOnClick = 0,
        
        BeginEditOnSecondClick = 1,
        
        BeginEditProgrammatically = 4,
    }
    
    public delegate void RadPropertyGridCancelEventHandler(object sender, RadPropertyGridCancelEventArgs e);
    
    public delegate void RadPropertyGridEventHandler(object sender, RadPropertyGridEventArgs e);
    
    public delegate void RadScrollPanelHandler(object sender, ScrollPanelEventArgs args);
    
    public delegate void RadSelectedIndexChangedEventHandler(object sender, SelectedIndexChangedEventArgs args);
    
    /// <summary>
    /// None is 2, so default(RadSortOrder) is Ascending. A newly created field therefore means
    /// ascending order unless None is assigned.
    /// </summary>
    public enum RadSortOrder {
        
        Ascending = 0,
        
        Descending = 1,
        
        None = 2,
    }
    
    public enum RadStatusBarLayoutStyle {
        
        Stack = 0,
        
        Overflow = 1,
    }
    
    public enum RadTaskDialogExpanderPosition {
        
        AfterText = 0,
        
        AfterFootnote = 1,
    }
    
    /// <summary>
    /// Six members from 0 to 5. Normal is the default, and None is the last value, 5.
    /// </summary>
    public enum RadTaskDialogProgressBarState {
        
        Normal = 0,
        
        Paused = 1,
        
        Error = 2,
        
        Marquee = 3,
        
        MarqueePaused = 4,
        
        None = 5,
    }
    
    public enum RadTaskDialogStartupLocation {
        
        CenterScreen = 0,
        
        CenterOwner = 1,
    }
    
    /// <summary>
    /// Unknown is 0, so an unset field reports that the action's source is unknown.
    /// </summary>
    public enum RadTreeViewAction {
        
        Unknown = 0,
        
        ByKeyboard = 1,
        
        ByMouse = 2,
    }
    
    public delegate void RadValidationEventHandler(object sender, RadValidationEventArgs e);
    
    /// <summary>
    /// As with the horizontal enum, Center is 0 and is the default; Top is 2 and Bottom is 1.
    /// </summary>
    public enum RadVerticalAlignment {
        
        Center = 0,
        
        Bottom = 1,
        
        Top = 2,
        
        Stretch = 3,
    }
    
    /// <summary>
    /// Five contiguous values from 0 to 4. The default value is BeginEditOnEnter.
    /// </summary>
    public enum RadVirtualGridBeginEditMode {
        
        BeginEditOnEnter = 0,
        
        BeginEditOnKeystroke = 1,
        
        BeginEditOnKeystrokeOrF2 = 2,
        
        BeginEditOnF2 = 3,
        
        BeginEditProgrammatically = 4,
    }
    
    public enum RadVirtualGridEnterKeyMode {
        
        None = 0,
        
        EnterMovesToNextCell = 1,
        
        EnterMovesToNextRow = 2,
    }
    
    public delegate void RangeChangedEventHandler(object sender, RangeChangedEventArgs e);
    
    public delegate void RangeSelectorSelectionChangingEventHandler(object sender, RangeSelectorSelectionChangingEventArgs e);
    
    public enum RatingDirection {
        
        Standard = 0,
        
        Reversed = 1,
    }
    
    public enum RatingElementType {
        
        Hover = 0,
        
        Value = 1,
        
        SelectedValue = 2,
    }
    
    /// <summary>
    /// Precise is 0 and therefore the default. FullItem and HalfItem are 1 and 2.
    /// </summary>
    public enum RatingSelectionMode {
        
        Precise = 0,
        
        FullItem = 1,
        
        HalfItem = 2,
    }
    
    /// <summary>
    /// Members are powers of two from 1 to 16, with None = 32 rather than 0. A zero-initialized
    /// field matches no member, and None cannot serve as an empty bit set.
    /// </summary>
    public enum RecurringEvents {
        
        DayInMonth = 1,
        
        DayAndMonth = 2,
        
        Week = 4,
        
        WeekAndMonth = 8,
        
        Today = 16,
        
        None = 32,
    }
    
    public delegate void RenderElementEventHandler(object sender, RenderElementEventArgs e);
    
    /// <summary>
    /// Members are distinct bits 1, 2, 4 and 8 with None = 0, but there is no Flags attribute. A
    /// cast such as (ResizeDirection)(1|2) = 3 is valid but has no named member.
    /// </summary>
    public enum ResizeDirection {
        
        None = 0,
        
        Top = 1,
        
        Left = 2,
        
        Right = 4,
        
        Bottom = 8,
    }
    
    public enum RibbonLayout {
        
        Default = 0,
        
        Simplified = 1,
    }
    
    public enum RotationDirection {
        
        Clockwise = 0,
        
        CounterClockwise = 1,
    }
    
    public delegate void RowEnumeratorEventHandler(object sender, RowEnumeratorEventArgs e);
    
    public delegate void RowHeightChangedEventHandler(object sender, RowHeightChangedEventArgs e);
    
    public delegate void RowHeightChangingEventHandler(object sender, RowHeightChangingEventArgs e);
    
    /// <summary>
    /// Handlers receive plain EventArgs, so no row or mouse position travels in the arguments; a
    /// handler must read them elsewhere, for example from the sender.
    /// </summary>
    public delegate void RowMouseMoveEventHandler(object sender, System.EventArgs e);
    
    public delegate void RowValidatedEventHandler(object sender, RowValidatedEventArgs e);
    
    public delegate void RowValidatingEventHandler(object sender, RowValidatingEventArgs e);
    
    public enum RulerCurrentTimePointer {
        
        Arrow = 0,
        
        Line = 1,
        
        SimpleLine = 2,
    }
    
    /// <summary>
    /// Three members from 0 to 2. The default value is Straight.
    /// </summary>
    public enum ScaleBreakStyle {
        
        Straight = 0,
        
        Waved = 1,
        
        Ragged = 2,
    }
    
    public delegate void ScaleInitializingEventHandler(object sender, ScaleInitializingEventArgs e);
    
    public enum ScreenEdge {
        
        Left = 0,
        
        Top = 1,
        
        Right = 2,
        
        Bottom = 3,
    }
    
    public enum ScreenSpaceMode {
        
        WholeScreen = 0,
        
        WorkingArea = 1,
    }
    
    public delegate void ScrollNeedsHandler(object sender, ScrollNeedsEventArgs args);
    
    public delegate void ScrollViewportSetHandler(object sender, ScrollViewportSet args);
    
    /// <summary>
    /// None is 2, so a zero-initialized field reads as ScrollUp; code that means no action must
    /// assign None.
    /// </summary>
    public enum ScrollableRowsUpdateAction {
        
        ScrollUp = 0,
        
        ScrollDown = 1,
        
        None = 2,
    }
    
    public delegate void ScrollbarSynchronizationNeededEventHandler(object sender, ScrollbarSynchronizationNeededEventArgs args);
    
    public delegate void SearchProgressChangedEventHandler(object sender, SearchProgressChangedEventArgs e);
    
    /// <summary>
    /// Uses plain EventArgs, so the selected font is not passed in the arguments.
    /// </summary>
    public delegate void SelectedFontEventHandler(object sender, System.EventArgs e);
    
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);
    
    public delegate void SelectedPageChangingEventHandler(object sender, SelectedPageChangingEventArgs e);
    
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    
    public delegate void SelectionChangingEventHandler(object sender, SelectionChangingEventArgs e);
    
    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
    
    public delegate void SendMessageEventHandler(object sender, SendMessageEventArgs e);
    
    /// <summary>
    /// Four members from 0 to 3. PlusMinus is the default.
    /// </summary>
    public enum SignStyles {
        
        PlusMinus = 0,
        
        Arrow = 1,
        
        Image = 2,
        
        Triangle = 3,
    }
}
