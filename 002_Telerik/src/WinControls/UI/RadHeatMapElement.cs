/*
 * Lays out and paints a heat map: a grid of value cells with optional row headers, column headers
 * and a corner cell, plus a title stack and a legend stack placed around the grid.
 * UpdateCachedBounds turns the content rectangle into one rectangle per CellIndex and stores them
 * in cellIndicesToRects. Painting and mouse hit testing both read that dictionary, so it is
 * rebuilt whenever bounds, header sizes or positions, legend layout or the definition change.
 * Styleable values are read through a private cache of nullable fields, which OnPropertyChanged
 * and AddStylePropertySetting clear. Every header and value cell raises a painting event whose
 * arguments can replace bounds, colors, font and text or skip the default drawing, then a painted
 * event.
 */
namespace Telerik.WinControls.UI {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;
    using Telerik.WinControls.UI.HeatMap;

    /// <summary>
    /// Draws the heat map.
    /// </summary>
    /// <see cref="RadHeatMap"/>.
    /// <seealso cref="LightVisualElement" />
    public class RadHeatMapElement : LightVisualElement {
        /// <summary>
        /// Gets or sets the header font property.
        /// </summary>
        public static RadProperty HeaderCellFontProperty = RadProperty.Register(
            "HeaderCellFont",
            typeof(Font),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(null, ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the row header width property.
        /// </summary>
        public static RadProperty RowHeaderWidthProperty = RadProperty.Register(
            "RowHeaderWidth",
            typeof(int),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(120, ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the column header height property.
        /// </summary>
        public static RadProperty ColumnHeaderHeightProperty = RadProperty.Register(
            "ColumnHeaderHeight",
            typeof(int),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(26, ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the header cell background color property.
        /// </summary>
        public static RadProperty HeaderCellBackColorProperty = RadProperty.Register(
            "HeaderCellBackColor",
            typeof(Color),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(Color.Empty, ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the header cell hover background color property.
        /// </summary>
        public static RadProperty HeaderCellHoverBackColorProperty = RadProperty.Register(
            "HeaderCellHoverBackColor",
            typeof(Color),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(Color.Empty, ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the header cell fore color property.
        /// </summary>
        public static RadProperty HeaderCellForeColorProperty = RadProperty.Register(
            "HeaderCellForeColor",
            typeof(Color),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(
                Color.Empty,
                ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the header cell hover fore color property.
        /// </summary>
        public static RadProperty HeaderCellHoverForeColorProperty = RadProperty.Register(
            "HeaderCellHoverForeColor",
            typeof(Color),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(
                Color.FromArgb(0, 153, 188), ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the header cell border color property.
        /// </summary>
        public static RadProperty HeaderCellBorderColorProperty = RadProperty.Register(
            "HeaderCellBorderColor",
            typeof(Color),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(
                Color.FromArgb(172, 172, 172), ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the header cell border width property.
        /// </summary>
        public static RadProperty HeaderCellBorderWidthProperty = RadProperty.Register(
            "HeaderCellBorderWidth",
            typeof(int),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(0, ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the hovered cell border color property.
        /// </summary>
        public static RadProperty HoveredCellBorderColorProperty = RadProperty.Register(
            "HoveredCellBorderColor",
            typeof(Color),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(Color.White, ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the hovered cell border width property.
        /// </summary>
        public static RadProperty HoveredCellBorderWidthProperty = RadProperty.Register(
            "HoveredCellBorderWidth",
            typeof(int),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(2, ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the selected cell border color property.
        /// </summary>
        public static RadProperty SelectedCellBorderColorProperty = RadProperty.Register(
            "SelectedCellBorderColor",
            typeof(Color),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(Color.Black, ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Gets or sets the selected cell border width property.
        /// </summary>
        public static RadProperty SelectedCellBorderWidthProperty = RadProperty.Register(
            "SelectedCellBorderWidth",
            typeof(int),
            typeof(RadHeatMapElement),
            new RadElementPropertyMetadata(2, ElementPropertyOptions.AffectsDisplay));

        /// <summary>
        /// Marker index for headers: a row index of -1 means the column-header row, a column index
        /// of -1 means the row-header column, and (-1, -1) is the corner cell above or below the
        /// row headers. UpdateCachedBounds, GetCellIndex, GetToolTipText and the header painting
        /// methods all rely on this value.
        /// </summary>
        private static readonly int HeaderCellIndex = -1;
        /// <summary>
        /// Backing field for Definition. The Definition getter creates it on first read. It is
        /// disposed when a new definition replaces it and when the element disposes its managed
        /// resources.
        /// </summary>
        private Telerik.WinControls.UI.HeatMap.HeatMapDefinition definition;

        /// <summary>
        /// Cell under the mouse, set by OnMouseMove while hot tracking is on and cleared on mouse
        /// leave. PaintCell draws a hover border for it, and PaintHeaderCell uses it to highlight
        /// the matching row and column headers.
        /// </summary>
        private CellIndex hoveredCellIndex = CellIndex.Empty;
        /// <summary>
        /// Cell chosen by a mouse click. It is only changed through the SelectedCellIndex setter,
        /// which raises the changing and changed events.
        /// </summary>
        private CellIndex selectedCellIndex = CellIndex.Empty;
        private StackLayoutElement titleStack;
        private Telerik.WinControls.UI.HeatMap.HeatMapTitleElement titleElement;
        private StackLayoutElement legendStack;
        private Telerik.WinControls.UI.HeatMap.HeatMapLegendElement legendElement;
        private bool showLegend;
        private RadPosition legendPosition;
        private Telerik.WinControls.UI.HeatMap.LegendAlignment legendAlignment;
        private bool allowSelection;
        private bool allowHotTracking;
        private bool wrapCellText = false;
        private bool wrapHeaderCellText = false;
        private ContentAlignment cellTextAlignment = ContentAlignment.MiddleCenter;
        private ContentAlignment headerCellTextAlignment = ContentAlignment.MiddleLeft;

        /// <summary>
        /// Holds the last value read for each styleable property, or null when it must be read
        /// again from the property system. OnPropertyChanged clears single entries and
        /// AddStylePropertySetting clears all of them.
        /// </summary>
        private HeatMapValuesCache cache;
        /// <summary>
        /// Maps each CellIndex to its rectangle in element coordinates. UpdateCachedBounds rebuilds
        /// it from scratch each time. Header keys are present only while that kind of header is
        /// shown. PaintHeaderCell and PaintCells look up keys with the indexer, so every cell they
        /// paint must have an entry here.
        /// </summary>
        public IDictionary<CellIndex, RectangleF> cellIndicesToRects;

        /// <summary>
        /// Created on first use by the ToolTip getter. It is used only when ToolTipDisplayMode is
        /// not ScreenTip.
        /// </summary>
        private RadToolTip toolTip;
        private RadOffice2007ScreenTipElement screenTipElement;
        private Telerik.WinControls.UI.HeatMap.ToolTipDisplayMode toolTipDisplayMode;

        private Telerik.WinControls.UI.HeatMap.RowHeadersPosition rowHeadersPosition;
        private Telerik.WinControls.UI.HeatMap.ColumnHeadersPosition columnHeadersPosition;
        private string descriptionContent;
        private bool displayCellText;
        private string emptyCellText;
        private string cellTextFormat;
        private string columnHeaderTextFormat;
        private string rowHeaderTextFormat;

        /// <summary>
        /// Cell for which a tip was last requested. ManageToolTip acts only when the cell under the
        /// mouse differs from this one, so moving inside one cell does not show the tip again.
        /// OnMouseLeave resets it to Empty.
        /// </summary>
        private CellIndex toolTipCellIndex = CellIndex.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadHeatMapElement"/> class.
        /// </summary>
        public RadHeatMapElement() {
        }

        #region Base
        /// <summary>
        /// Disposes the managed resources.
        /// </summary>
        protected override void DisposeManagedResources() {
            // Base cleanup runs first. Then the definition and tool tip, if any were created, are
            // disposed and released, so a later getter call would build fresh instances.
            base.DisposeManagedResources();
            if (this.definition != null) {
                this.definition.Dispose();
                this.definition = null;
            }
            if (this.toolTip != null) {
                this.toolTip.Dispose();
                this.toolTip = null;
            }
        }

        /// <summary>
        /// Initializes the fields.
        /// </summary>
        protected override void InitializeFields() {
            base.InitializeFields();
            // The cell-rectangle map and value cache are created here, before any property getter
            // or UpdateCachedBounds can read them.
            this.cellIndicesToRects = new Dictionary<CellIndex, RectangleF>();
            this.cache = new HeatMapValuesCache();
            this.descriptionContent = string.Empty;
            this.showLegend = false;
            this.legendPosition = RadPosition.Bottom;
            this.allowSelection = true;
            this.allowHotTracking = true;
            this.wrapCellText = false;
            this.wrapHeaderCellText = false;
            this.cellTextAlignment = ContentAlignment.MiddleCenter;
            this.headerCellTextAlignment = ContentAlignment.MiddleLeft;
            this.toolTipDisplayMode = Telerik.WinControls.UI.HeatMap.ToolTipDisplayMode.ScreenTip;
            this.rowHeadersPosition = Telerik.WinControls.UI.HeatMap.RowHeadersPosition.Left;
            this.columnHeadersPosition = Telerik.WinControls.UI.HeatMap.ColumnHeadersPosition.Top;
            this.displayCellText = false;
            // Text that GetFormattedText returns for cells whose value is NaN. It shows up in cell
            // text when DisplayCellText is on, and in tips.
            this.emptyCellText = "No data";
            this.cellTextFormat = string.Empty;
            this.columnHeaderTextFormat = string.Empty;
            this.rowHeaderTextFormat = string.Empty;

            // Default look: a solid white fill and a solid one-color border, drawn by the base
            // element before headers and cells are painted over it.
            this.DrawFill = true;
            this.BackColor = Color.White;
            this.GradientStyle = GradientStyles.Solid;

            this.DrawBorder = true;
            this.BorderColor = Color.FromArgb(172, 172, 172);
            this.BorderGradientStyle = GradientStyles.Solid;
        }
        #endregion

        #region VisualElement Creation

        /// <summary>
        /// Creates the child elements.
        /// </summary>
        protected override void CreateChildElements() {
            // The title stack and legend stack are direct children, but ShouldMeasureChild and
            // ShouldArrangeChild skip them. MeasureOverride and ArrangeOverride size and place
            // them by hand. Subscribing to their property changes lets a change in their bounds
            // rebuild the cell rectangles, because the content rectangle subtracts their desired
            // sizes.
            this.titleStack = this.CreateTitleStack();
            this.titleStack.StretchHorizontally = true;
            this.titleStack.StretchVertically = true;
            this.titleStack.RadPropertyChanged += this.Stack_RadPropertyChanged;
            this.Children.Add(this.titleStack);

            this.titleElement = this.CreateTitleElement();
            this.titleElement.StretchHorizontally = true;
            this.titleStack.Children.Add(this.titleElement);


            this.legendStack = this.CreateLegendStack();
            this.legendStack.StretchHorizontally = true;
            this.legendStack.StretchVertically = true;
            // Same handler as the title stack: when the legend stack's bounds change, the grid has
            // to shrink or grow to match.
            this.legendStack.RadPropertyChanged += this.Stack_RadPropertyChanged; ;
            this.Children.Add(this.legendStack);

            this.legendElement = this.CreateLegendElement();
            this.legendElement.Margin = new Padding(3);
            // The legend starts collapsed. UpdateLegendVisibility makes it visible only when
            // ShowLegend is true and LegendPosition is not None.
            this.legendElement.Visibility = ElementVisibility.Collapsed;
            this.legendStack.Children.Add(this.legendElement);

            // Base child creation runs after the title and legend are added, so they come first in
            // the Children collection.
            base.CreateChildElements();
        }

        /// <summary>
        /// Creates the tool tip.
        /// </summary>
        /// <returns>The tool tip.</returns>
        protected virtual RadToolTip CreateToolTip() {
            // The tip is tied to the root element of the element tree, so this must not be called
            // before the element is part of a tree.
            return new RadToolTip(this.ElementTree.RootElement);
        }

        /// <summary>
        /// Creates the screen tip element.
        /// </summary>
        /// <returns>The screen tip.</returns>
        protected virtual RadOffice2007ScreenTipElement CreateScreenTipElement() {
            // All three labels start empty, so CanShowScreenTip reports nothing to show until
            // ManageToolTip fills in the caption and main text.
            RadOffice2007ScreenTipElement elem = new RadOffice2007ScreenTipElement();
            elem.CaptionLabel.Text = string.Empty;
            elem.MainTextLabel.Text = string.Empty;
            elem.FooterTextLabel.Text = string.Empty;
            return elem;
        }

        /// <summary>
        /// Factory for the stack that hosts the title element. It can be overridden to supply a
        /// derived stack.
        /// </summary>
        protected virtual StackLayoutElement CreateTitleStack() {
            return new StackLayoutElement();
        }

        /// <summary>
        /// Factory for the title element that Title reads and writes.
        /// </summary>
        protected virtual Telerik.WinControls.UI.HeatMap.HeatMapTitleElement CreateTitleElement() {
            return new Telerik.WinControls.UI.HeatMap.HeatMapTitleElement();
        }

        /// <summary>
        /// Factory for the stack that hosts the legend element. ArrangeOverride places this stack
        /// by LegendPosition and LegendAlignment.
        /// </summary>
        protected virtual StackLayoutElement CreateLegendStack() {
            return new StackLayoutElement();
        }

        /// <summary>
        /// Factory for the legend element. It receives this heat map element as its constructor
        /// argument.
        /// </summary>
        protected virtual Telerik.WinControls.UI.HeatMap.HeatMapLegendElement CreateLegendElement() {
            // The legend element is built with a reference back to this element.
            return new Telerik.WinControls.UI.HeatMap.HeatMapLegendElement(this);
        }

        #endregion
        // Properties
        #region Properties

        #region Public data properties

        /// <summary>
        /// Gets or sets the presentation data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public Telerik.WinControls.UI.HeatMap.HeatMapDefinition Definition {
            // Created lazily as a CategoricalDefinition. In design mode it is created through the
            // designer host, so it becomes a component of the design surface rather than a plain
            // object.
            get {
                if (this.definition == null) {
                    if (this.IsDesignMode) {
                        IDesignerHost designer = this.ElementTree.Control.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
                        this.definition = designer.CreateComponent(typeof(Telerik.WinControls.UI.HeatMap.CategoricalDefinition)) as Telerik.WinControls.UI.HeatMap.CategoricalDefinition;
                    } else {
                        this.definition = new Telerik.WinControls.UI.HeatMap.CategoricalDefinition();
                    }
                }
                return this.definition;
            }
            set {
                // Assigning the same instance does nothing. Otherwise the old definition is
                // disposed (and also destroyed through the designer host in design mode), the new
                // one gets this element as Owner, and the cell rectangles are rebuilt because the
                // row and column counts may differ.
                if (this.definition == value) {
                    return;
                }
                if (this.definition != null) {
                    this.definition.Dispose();
                    if (this.IsDesignMode) {
                        IDesignerHost designer = this.ElementTree.Control.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
                        designer.DestroyComponent(this.definition);
                    }
                }
                this.definition = value;
                this.definition.Owner = this;

                this.OnNotifyPropertyChanged("Definition");
                // Rebuilding before Invalidate matters: painting indexes cellIndicesToRects by the
                // new definition's rows and columns.
                this.UpdateCachedBounds();
                this.Invalidate();
            }
        }

        /// <summary>Provides binding operations for collection of items.</summary>
        /// <value>
        /// The items.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Data")]
        [Description("Gets or sets a collection of HeatMapDataItem objects which represent the items in RadHeatMap.")]
        public Telerik.WinControls.UI.HeatMapDataItemCollection Items {
            get {
                // Reads through the Definition getter, which creates a definition on first use,
                // and returns that definition's item collection.
                Telerik.WinControls.UI.HeatMap.HeatMapDefinition definition = this.Definition;
                if (definition == null) {
                    return null;
                }
                return definition.Items;
            }
        }
        #endregion
        #region Cells and headers

        [DefaultValue(true)]
        internal bool AreColumnHeadersShown {
            get {
                return this.columnHeadersPosition != ColumnHeadersPosition.None;
            }
        }

        [DefaultValue(true)]
        internal bool AreRowHeadersShown {
            // Row headers count as shown for every position except None.
            get {
                return this.rowHeadersPosition != RowHeadersPosition.None;
            }
        }

        /// <summary>
        /// Gets or sets the position of row headers.
        /// </summary>
        /// <value>
        /// The position of the row headers.
        /// </value>
        [DefaultValue(RowHeadersPosition.Left)]
        public Telerik.WinControls.UI.HeatMap.RowHeadersPosition RowHeadersPosition {
            get {
                return this.rowHeadersPosition;
            }
            set {
                // A real change moves the header strip (Left or Right) or removes it (None), so
                // the rectangles are rebuilt before listeners are notified and the element
                // repaints.
                if (this.rowHeadersPosition == value) {
                    return;
                }
                this.rowHeadersPosition = value;
                this.UpdateCachedBounds();
                this.OnNotifyPropertyChanged("RowHeadersPosition");
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the position of the column headers.
        /// </summary>
        /// <value>
        /// The position of the column headers.
        /// </value>
        [DefaultValue(ColumnHeadersPosition.Top)]
        public Telerik.WinControls.UI.HeatMap.ColumnHeadersPosition ColumnHeadersPosition {
            get {
                return this.columnHeadersPosition;
            }
            set {
                // A real change moves the header strip between Top and Bottom or removes it, so
                // the rectangles are rebuilt first.
                if (this.columnHeadersPosition == value) {
                    return;
                }
                this.columnHeadersPosition = value;
                this.UpdateCachedBounds();
                this.OnNotifyPropertyChanged("ColumnHeadersPosition");
                this.Invalidate();
            }
        }
        #endregion

        #region Legend

        /// <summary>
        /// Shows / hides the legend.
        /// </summary>
        /// <value>
        /// <c>true</c> if [show legend]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public bool ShowLegend {
            get {
                return this.showLegend;
            }
            set {
                // Only a real change acts. UpdateLegend regenerates legend items when the legend
                // is being shown and then recomputes its visibility and layout.
                if (this.showLegend == value) {
                    return;
                }
                this.showLegend = value;
                this.UpdateLegend();
                this.OnNotifyPropertyChanged("ShowLegend");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to generate legend items automatically.
        /// </summary>
        /// <value>
        /// <c>true</c> if [auto generate legend items]; otherwise, <c>false</c>.
        /// </value>
        [Description("Gets or sets a value indicating whether to generate legend items automatically.")]
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool AutoGenerateLegendItems {
            // Passed straight through to the legend element, so this property must not be read
            // before CreateChildElements has run.
            get {
                return this.LegendElement.AutoGenerateItems;
            }
            set {
                this.LegendElement.AutoGenerateItems = value;
            }
        }

        /// <summary>
        /// Gets or sets the legend title.
        /// </summary>
        /// <value>
        /// The legend title.
        /// </value>
        [Description("Gets or sets the legend title.")]
        [DefaultValue("")]
        [Category("Behavior")]
        public string LegendTitle {
            // Passed straight through to the legend element.
            get {
                return this.LegendElement.LegendTitle;
            }
            set {
                this.LegendElement.LegendTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the number format of legend items values.
        /// </summary>
        /// <value>
        /// The legend tem value format.
        /// </value>
        [Description("Gets or sets the number format of legend items values.")]
        [DefaultValue("")]
        [Category("Behavior")]
        public string LegendValueFormat {
            // Passed straight through to the legend element's ValueFormat.
            get {
                return this.LegendElement.ValueFormat;
            }
            set {
                this.LegendElement.ValueFormat = value;
            }
        }

        /// <summary>
        /// Gets or sets the position of the legend element in the control layout rectangle.
        /// </summary>
        /// <value>
        /// The position of the legend element in the control layout rectangle.
        /// </value>
        [Description("Gets or sets the position of the legend element in the control layout rectangle.")]
        [DefaultValue(RadPosition.Bottom)]
        [Category("Behavior")]
        public RadPosition LegendPosition {
            get {
                return this.legendPosition;
            }
            set {
                // Moving between two visible positions keeps the legend's visibility as it is.
                // Only a change to or from None needs UpdateLegendVisibility. Measure is
                // invalidated and the cell rectangles rebuilt in every case, because
                // GetContentPaintRectangle subtracts the legend's size on the side it sits.
                if (this.legendPosition == value) {
                    return;
                }
                bool updateLegendVisibility = false;

                if (this.legendPosition == RadPosition.None || value == RadPosition.None) {
                    updateLegendVisibility = true; // Update LegendVisibility only when changing to or from none
                }

                this.legendPosition = value;
                if (updateLegendVisibility) {
                    this.UpdateLegendVisibility();
                }
                this.InvalidateMeasure(true);
                this.UpdateCachedBounds();

                this.Invalidate();
                this.OnNotifyPropertyChanged("LegendPosition");
            }
        }

        /// <summary>
        /// Gets or sets the alignment of the legend element relative to the control layout rectangle.
        /// </summary>
        /// <value>
        /// The alignment of the legend element relative to the control layout rectangle.
        /// </value>
        [Description("Gets or sets the alignment of the legend element relative to the control layout rectangle.")]
        [DefaultValue(LegendAlignment.Near)]
        [Category("Behavior")]
        public Telerik.WinControls.UI.HeatMap.LegendAlignment LegendAlignment {
            get {
                return this.legendAlignment;
            }
            set {
                // Alignment moves the legend along its side in ArrangeOverride. Measure is
                // invalidated so the legend is placed again, and the rectangles are rebuilt to
                // match.
                if (this.legendAlignment == value) {
                    return;
                }
                this.legendAlignment = value;
                this.InvalidateMeasure(true);
                this.UpdateCachedBounds();

                this.Invalidate();
                this.OnNotifyPropertyChanged("LegendAlignment");
            }
        }
        /// <summary>
        /// Gets or sets the orientation of legend items.
        /// </summary>
        /// <value>
        /// The orientation of legend items.
        /// </value>
        [DefaultValue(Orientation.Horizontal)]
        public Orientation LegendOrientation {
            get {
                return this.LegendElement.PanelElement.Orientation;
            }
            set {
                // Reads and writes the orientation of the legend element's panel. Only a real
                // change repaints and notifies.
                if (this.LegendElement.PanelElement.Orientation == value) {
                    return;
                }
                    this.LegendElement.PanelElement.Orientation = value;
                this.Invalidate();
                this.OnNotifyPropertyChanged("LegendOrientation");
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether to allow selection.
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow selection]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(true)]
        public bool AllowSelection {
            get {
                return this.allowSelection;
            }
            set {
                // Any real change, whether enabling or disabling, clears the selection through the
                // SelectedCellIndex setter. That setter raises SelectedCellIndexChanging, so a
                // handler can still cancel the clearing.
                if (this.allowSelection == value) {
                    return;
                }
                this.allowSelection = value;

                this.OnNotifyPropertyChanged("AllowSelection");
                this.SelectedCellIndex = CellIndex.Empty;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to allow hot tracking.
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow hot tracking]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(true)]
        public bool AllowHotTracking {
            get {
                return this.allowHotTracking;
            }
            set {
                // Any real change clears the hovered cell through its setter, which raises
                // HoveredCellIndexChanged and repaints.
                if (this.allowHotTracking == value) {
                    return;
                }
                this.allowHotTracking = value;

                this.OnNotifyPropertyChanged("AllowHotTracking");
                this.HoveredCellIndex = CellIndex.Empty;
            }
        }

        /// <summary>
        /// Gets the cell index of the cell that's currently hovered.
        /// </summary>
        /// <value>
        /// The index of the hovered cell.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CellIndex HoveredCellIndex {
            get {
                return this.hoveredCellIndex;
            }
            protected internal set {
                // Setting the same index does nothing. Otherwise HoveredCellIndexChanged is raised
                // with the old and new index, then the element repaints. There is no cancellable
                // changing event for hover.
                if (this.hoveredCellIndex == value) {
                    return;
                }

                CellIndex old = this.hoveredCellIndex;
                this.hoveredCellIndex = value;

                this.OnHoveredCellIndexChanged(new HeatMapIndexChangedEventArgs(old, value));

                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected cell.
        /// </summary>
        /// <value>
        /// The index of the selected cell.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CellIndex SelectedCellIndex {
            get {
                return this.selectedCellIndex;
            }
            set {
                // Assigning the current index does nothing, and so does any index whose
                // IsHeaderCell is true, so clicking a header leaves the selection as it was.
                // SelectedCellIndexChanging can cancel the change. Only after that is the field
                // updated, SelectedCellIndexChanged raised and the element repainted.
                if (this.selectedCellIndex == value || value.IsHeaderCell) {
                    return;
                }
                CellIndex oldIndex = this.selectedCellIndex;

                HeatMapIndexChangingEventArgs changingArgs =
                    new HeatMapIndexChangingEventArgs(oldIndex, value);
                this.OnSelectedCellIndexChanging(changingArgs);
                if (changingArgs.Cancel) {
                    return;
                }
                this.selectedCellIndex = value;
                this.OnSelectedCellIndexChanged(new HeatMapIndexChangedEventArgs(oldIndex, value));
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets the selected data item.
        /// </summary>
        /// <value>
        /// The selected data item.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Telerik.WinControls.UI.HeatMapDataItem SelectedDataItem {
            get {
                // An empty selection gives null. Otherwise the definition resolves the data item
                // for the selected row and column.
                if (this.selectedCellIndex.IsEmpty) {
                    return null;
                }
                return this.Definition.GetDataItem(this.selectedCellIndex);
            }
        }

        #region Visual Properties

        /// <summary>Gets or sets the font of the text displayed by the element.</summary>
        [Description("Font - ex. of the text of an element. The property is inheritable through the element tree.")]
        [Telerik.WinControls.Design.RadPropertyDefaultValue("Font", typeof(VisualElement))]
        [Category("Appearance")]
        public override Font Font {
            get {
                // Caches the base font on first read. OnPropertyChanged clears the cached font
                // when FontProperty changes, and AddStylePropertySetting clears the whole cache
                // when a style setting is added.
                if (this.cache.CellFont == null) {
                    this.cache.CellFont = base.Font;
                }
                return this.cache.CellFont;
            }
            set {
                base.Font = value;
            }
        }

        /// <summary>
        /// Gets or sets the header font.
        /// </summary>
        public Font HeaderCellFont {
            get {
                // The registered default is null, so this can return null. PaintHeaderCell then
                // falls back to Font.
                if (this.cache.HeaderCellFont == null) {
                    this.cache.HeaderCellFont = (Font)this.GetValue(HeaderCellFontProperty);
                }
                return this.cache.HeaderCellFont;
            }
            set {
                this.SetValue(HeaderCellFontProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the description content.
        /// </summary>
        [DefaultValue("")]
        public string DescriptionContent {
            get {
                return this.descriptionContent;
            }
            set {
                if (this.descriptionContent == value) {
                    return;
                }
                this.descriptionContent = value;
                this.OnNotifyPropertyChanged("DescriptionContent");
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the column header height. Defaults to 26.
        /// </summary>
        public int ColumnHeaderHeight {
            get {
                // Cached on first read. A change to ColumnHeaderHeightProperty clears the cached
                // value and rebuilds the cell rectangles in OnPropertyChanged. UpdateCachedBounds
                // scales the value by DPI, so the default of 26 becomes 52 at a scale factor of 2.
                if (!this.cache.ColumnHeaderHeight.HasValue) {
                    this.cache.ColumnHeaderHeight = (int)this.GetValue(ColumnHeaderHeightProperty);
                }
                return this.cache.ColumnHeaderHeight.Value;
            }
            set {
                this.SetValue(ColumnHeaderHeightProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the width of the row header. Defaults to 120.
        /// </summary>
        public int RowHeaderWidth {
            get {
                // Cached like ColumnHeaderHeight. A change clears the cache and rebuilds the
                // rectangles. UpdateCachedBounds scales the default of 120 by DPI before reserving
                // the row-header strip.
                if (!this.cache.RowHeaderWidth.HasValue) {
                    this.cache.RowHeaderWidth = (int)this.GetValue(RowHeaderWidthProperty);
                }
                return this.cache.RowHeaderWidth.Value;
            }
            set {
                this.SetValue(RowHeaderWidthProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the header cell background.
        /// </summary>
        public Color HeaderCellBackColor {
            get {
                // The default is Color.Empty. CanPaintColor rejects it, so header cells get no
                // fill of their own and the element background shows through.
                if (!this.cache.HeaderCellBackColor.HasValue) {
                    this.cache.HeaderCellBackColor = (Color)this.GetValue(HeaderCellBackColorProperty);
                }
                return this.cache.HeaderCellBackColor.Value;
            }
            set {
                this.SetValue(HeaderCellBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the header cell foreground.
        /// </summary>
        public Color HeaderCellForeColor {
            get {
                // The default is Color.Empty. PaintHeaderCell then uses the element's ForeColor
                // for header text.
                if (!this.cache.HeaderCellForeColor.HasValue) {
                    this.cache.HeaderCellForeColor = (Color)this.GetValue(HeaderCellForeColorProperty);
                }
                return this.cache.HeaderCellForeColor.Value;
            }
            set {
                this.SetValue(HeaderCellForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color the header background when the mouse hovers over it.
        /// </summary>
        public Color HeaderCellHoverBackColor {
            get {
                // Used only for headers in the hovered cell's row or column, and only when
                // CanPaintColor accepts it. The Color.Empty default keeps the normal header fill.
                if (!this.cache.HeaderCellHoverBackColor.HasValue) {
                    this.cache.HeaderCellHoverBackColor = (Color)this.GetValue(HeaderCellHoverBackColorProperty);
                }
                return this.cache.HeaderCellHoverBackColor.Value;
            }
            set {
                this.SetValue(HeaderCellHoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color the header foreground when the mouse hovers over it.
        /// </summary>
        public Color HeaderCellHoverForeColor {
            get {
                // Replaces the header text color for headers in the hovered cell's row or column,
                // provided CanPaintColor accepts it.
                if (!this.cache.HeaderCellHoverForeColor.HasValue) {
                    this.cache.HeaderCellHoverForeColor = (Color)this.GetValue(HeaderCellHoverForeColorProperty);
                }
                return this.cache.HeaderCellHoverForeColor.Value;
            }
            set {
                this.SetValue(HeaderCellHoverForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the header cell border.
        /// </summary>
        public Color HeaderCellBorderColor {
            get {
                // The color for header borders. Nothing is drawn unless HeaderCellBorderWidth is
                // above zero.
                if (!this.cache.HeaderCellBorderColor.HasValue) {
                    this.cache.HeaderCellBorderColor = (Color)this.GetValue(HeaderCellBorderColorProperty);
                }
                return this.cache.HeaderCellBorderColor.Value;
            }
            set {
                this.SetValue(HeaderCellBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the width of the header cell border.
        /// </summary>
        public int HeaderCellBorderWidth {
            get {
                // The default of 0 makes PaintHeaderCellBorder skip drawing, so header borders
                // stay off until a positive width is set.
                if (!this.cache.HeaderCellBorderWidth.HasValue) {
                    this.cache.HeaderCellBorderWidth = (int)this.GetValue(HeaderCellBorderWidthProperty);
                }
                return this.cache.HeaderCellBorderWidth.Value;
            }
            set {
                this.SetValue(HeaderCellBorderWidthProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the cell hover border color.
        /// Hover borders are painted around a cell when the mouse hovers it.
        /// </summary>
        public Color HoveredCellBorderColor {
            get {
                // Used by PaintCell for the hovered cell when that cell is not also the selected
                // one, since the selection border wins.
                if (!this.cache.HoveredCellBorderColor.HasValue) {
                    this.cache.HoveredCellBorderColor = (Color)this.GetValue(HoveredCellBorderColorProperty);
                }
                return this.cache.HoveredCellBorderColor.Value;
            }
            set {
                this.SetValue(HoveredCellBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the hover border width. Defaults to 2.
        /// Hover borders are painted around a cell when the mouse hovers it.
        /// </summary>
        [DefaultValue(2)]
        public int HoveredCellBorderWidth {
            get {
                // Border thickness for the hovered cell. PaintCell moves the border inward by this
                // width minus one.
                if (!this.cache.HoveredCellBorderWidth.HasValue) {
                    this.cache.HoveredCellBorderWidth = (int)this.GetValue(HoveredCellBorderWidthProperty);
                }
                return this.cache.HoveredCellBorderWidth.Value;
            }
            set {
                this.SetValue(HoveredCellBorderWidthProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the selected cell.
        /// Selected borders are painted around a cell when it gets clicked.
        /// </summary>
        public Color SelectedCellBorderColor {
            get {
                // Used by PaintCell for the selected cell. It takes priority over the hover color
                // when one cell is both hovered and selected.
                if (!this.cache.SelectedCellBorderColor.HasValue) {
                    this.cache.SelectedCellBorderColor = (Color)this.GetValue(SelectedCellBorderColorProperty);
                }
                return this.cache.SelectedCellBorderColor.Value;
            }
            set {
                this.SetValue(SelectedCellBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the selected cell border width. Defaults to 2.
        /// Selected borders are painted around a cell when it gets clicked.
        /// </summary>
        [DefaultValue(2)]
        public int SelectedCellBorderWidth {
            get {
                // Border thickness for the selected cell. As with hover, widths above one move the
                // border rectangle inward by the extra width.
                if (!this.cache.SelectedCellBorderWidth.HasValue) {
                    this.cache.SelectedCellBorderWidth = (int)this.GetValue(SelectedCellBorderWidthProperty);
                }
                return this.cache.SelectedCellBorderWidth.Value;
            }
            set {
                this.SetValue(SelectedCellBorderWidthProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to wrap the text of a normal cell.
        /// </summary>
        [DefaultValue(false)]
        public bool WrapCellText {
            get {
                return this.wrapCellText;
            }
            set {
                // PaintCellText reads this flag directly: true sets LineLimit so only whole lines
                // are drawn, false sets NoWrap so the text stays on one line and is trimmed with
                // an ellipsis.
                if (this.wrapCellText != value) {
                    this.wrapCellText = value;
                    this.Invalidate();
                    this.OnNotifyPropertyChanged("WrapCellText");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to wrap the text of a header cell.
        /// </summary>
        [DefaultValue(false)]
        public bool WrapHeaderCellText {
            get {
                return this.wrapHeaderCellText;
            }
            set {
                // PaintHeaderCell turns this into the LineLimit or NoWrap flag and passes it
                // through the header painting arguments, where a handler can still change it.
                if (this.wrapHeaderCellText != value) {
                    this.wrapHeaderCellText = value;
                    this.Invalidate();
                    this.OnNotifyPropertyChanged("WrapHeaderCellText");
                }
            }
        }

        /// <summary>
        /// Gets or sets the text alignment of a normal cell.
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment CellTextAlignment {
            get {
                return this.cellTextAlignment;
            }
            set {
                // Becomes the default text alignment in the cell painting arguments. PaintCellText
                // maps it to horizontal and vertical StringFormat alignment.
                if (this.cellTextAlignment != value) {
                    this.cellTextAlignment = value;
                    this.Invalidate();
                    this.OnNotifyPropertyChanged("CellTextAlignment");
                }
            }
        }

        /// <summary>
        /// Gets or sets the text alignment of a header cell.
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment HeaderCellTextAlignment {
            get {
                return this.headerCellTextAlignment;
            }
            set {
                // Becomes the default text alignment in the header painting arguments for both row
                // and column headers.
                if (this.headerCellTextAlignment != value) {
                    this.headerCellTextAlignment = value;
                    this.Invalidate();
                    this.OnNotifyPropertyChanged("HeaderCellTextAlignment");
                }
            }
        }

        /// <summary>
        /// Gets or sets the heat map title.
        /// </summary>
        /// <value>
        /// The heat map title.
        /// </value>
        [Description("Gets or sets the heat map title.")]
        [DefaultValue("")]
        [Category("Behavior")]
        public string Title {
            get {
                // Reads and writes the title element's text directly, so this needs the child
                // elements to exist.
                return this.TitleElement.Text;
            }
            set {
                this.TitleElement.Text = value;
            }
        }

        /// <summary>
        /// Gets the heat map title element.
        /// </summary>
        /// <value>
        /// The heat map title element.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Telerik.WinControls.UI.HeatMap.HeatMapTitleElement TitleElement {
            get {
                // Created in CreateChildElements and hosted inside TitleStack.
                return this.titleElement;
            }
        }

        /// <summary>
        /// Gets the title stack.
        /// </summary>
        /// <value>
        /// The title stack.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StackLayoutElement TitleStack {
            get {
                // The stack's desired height is taken off the top of the content rectangle in
                // GetContentPaintRectangle.
                return this.titleStack;
            }
        }

        /// <summary>
        /// Gets the heat map legend element.
        /// </summary>
        /// <value>
        /// The heat map legend element.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Telerik.WinControls.UI.HeatMap.HeatMapLegendElement LegendElement {
            get {
                // Created in CreateChildElements. The legend-related properties of this element
                // pass through to it.
                return this.legendElement;
            }
        }

        /// <summary>
        /// Gets the legend stack.
        /// </summary>
        /// <value>
        /// The legend stack.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StackLayoutElement LegendStack {
            get {
                // Placed by ArrangeOverride. Its desired size is taken off the side given by
                // LegendPosition when the content rectangle is computed.
                return this.legendStack;
            }
        }

        /// <summary>
        /// Gets or sets the tool tip display mode.
        /// </summary>
        [DefaultValue(Telerik.WinControls.UI.HeatMap.ToolTipDisplayMode.ScreenTip)]
        public Telerik.WinControls.UI.HeatMap.ToolTipDisplayMode ToolTipDisplayMode {
            get {
                return this.toolTipDisplayMode;
            }
            set {
                // Values that are not defined members of the enum are silently ignored, as is
                // setting the current value.
                if (this.toolTipDisplayMode == value || !Enum.IsDefined(typeof(Telerik.WinControls.UI.HeatMap.ToolTipDisplayMode), value)) {
                    return;
                }
                this.toolTipDisplayMode = value;
                this.OnNotifyPropertyChanged("ToolTipDisplayMode");
            }
        }

        /// <summary>
        /// Gets or sets the heat map tool tip.
        /// </summary>
        /// <value>
        /// The tool tip.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadToolTip ToolTip {
            get {
                // Created on first read through CreateToolTip. ManageToolTip only reaches this
                // getter in modes other than ScreenTip.
                if (this.toolTip == null) {
                    this.toolTip = this.CreateToolTip();
                }
                return this.toolTip;
            }
            set {
                if (this.toolTip == value) {
                    return;
                }
                this.toolTip = value;
                this.OnNotifyPropertyChanged("ToolTip");
            }
        }

        /// <summary>Use the ScreenTipElement property instead.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override RadScreenTipElement ScreenTip {
            get {
                // Redirects the base screen-tip property to ScreenTipElement. Setting an element
                // that is not a RadOffice2007ScreenTipElement stores null through the as cast, so
                // the next read of ScreenTipElement builds a fresh one.
                return this.ScreenTipElement;
            }
            set {
                this.ScreenTipElement = value as RadOffice2007ScreenTipElement;
            }
        }

        /// <summary>Gets or sets an element which implements IScreenTip interface and will be given by the RunEditormanager when appropriate ScreenTipeNeeded is issued.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual RadOffice2007ScreenTipElement ScreenTipElement {
            get {
                // Created on first read through CreateScreenTipElement. ManageToolTip writes the
                // caption and main text into it before each show.
                if (this.screenTipElement == null) {
                    this.screenTipElement = this.CreateScreenTipElement();
                }
                return this.screenTipElement;
            }
            set {
                if (this.screenTipElement == value) {
                    return;
                }
                this.screenTipElement = value;
                this.OnNotifyPropertyChanged("ScreenTipElement");
            }
        }

        /// <summary>
        /// Shows or hides cell text. Defaults to false.
        /// </summary>
        [DefaultValue(false)]
        public bool DisplayCellText {
            get {
                return this.displayCellText;
            }
            set {
                // Off by default. In that case PaintCell passes empty text to the painting
                // arguments, and a CellPainting handler can still supply text of its own.
                if (this.displayCellText == value) {
                    return;
                }
                this.displayCellText = value;
                this.OnNotifyPropertyChanged("DisplayCellText");
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the text which will be displayed when there is no value in a cell.
        /// </summary>
        [DefaultValue("No data")]
        public string EmptyCellText {
            get {
                return this.emptyCellText;
            }
            set {
                // A change repaints, because cells with NaN values show this text when
                // DisplayCellText is on.
                if (this.emptyCellText == value) {
                    return;
                }
                this.emptyCellText = value;
                this.OnNotifyPropertyChanged("EmptyCellText");
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets teh cell text format.
        /// </summary>
        [DefaultValue("")]
        public string CellTextFormat {
            get {
                return this.cellTextFormat;
            }
            set {
                // Used as the format part of a composite format item by GetFormattedString. For
                // example, N2 builds the pattern {0:N2}, so the value 3.14159 is shown as 3.14 in
                // the current culture.
                if (this.cellTextFormat == value) {
                    return;
                }
                this.cellTextFormat = value;
                this.OnNotifyPropertyChanged("CellTextFormat");
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the column header text format.
        /// </summary>
        [DefaultValue("")]
        public string ColumnHeaderTextFormat {
            get {
                return this.columnHeaderTextFormat;
            }
            set {
                // The format applied to column header objects in header painting and in tips.
                if (this.columnHeaderTextFormat == value) {
                    return;
                }
                this.columnHeaderTextFormat = value;
                this.OnNotifyPropertyChanged("ColumnHeaderTextFormat");
                this.Invalidate();
            }
        }
        /// <summary>
        /// Gets or sets the row header text format.
        /// </summary>
        [DefaultValue("")]
        public string RowHeaderTextFormat {
            get {
                return this.rowHeaderTextFormat;
            }
            set {
                // The format applied to row header objects in header painting and in tips.
                if (this.rowHeaderTextFormat == value) {
                    return;
                }
                this.rowHeaderTextFormat = value;
                this.OnNotifyPropertyChanged("RowHeaderTextFormat");
                this.Invalidate();
            }
        }
        #endregion

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool AllowToolTips {
            get {
                // Tips are on for every display mode except None. OnMouseMove and ManageToolTip
                // both check this before doing any tip work.
                return this.ToolTipDisplayMode != Telerik.WinControls.UI.HeatMap.ToolTipDisplayMode.None;
            }
        }
        #endregion

        //Methods
        #region Methods
        /// <summary>Gets content rectangle. If there are no drawn components the content rect is same as client rect.</summary>
        /// <value>The content rectangle.</value>
        protected virtual Rectangle GetContentPaintRectangle() {
            // Starts from the origin rather than Bounds.Location, so this rectangle and every cell
            // rectangle built from it are in the element's own coordinates. GetCellIndex compares
            // them directly with mouse locations.
            var clientRect = this.Bounds;
            Rectangle rect = new Rectangle(Point.Empty, clientRect.Size);
            Padding padding = this.Padding;

            // Padding and one extra pixel are taken off. For a 400x300 element with no padding,
            // the rectangle is 399x299 at this point.
            rect.X += padding.Left;
            rect.Y += padding.Top;
            rect.Width -= padding.Horizontal;
            rect.Height -= padding.Vertical;

            rect.Width -= 1;
            rect.Height -= 1;

            // The title takes space from the top. Continuing the example with a title desired
            // height of 30, the rectangle becomes Y 30, height 269.
            int titleHeight = (int)this.titleStack.DesiredSize.Height;
            rect.Y += titleHeight;
            rect.Height -= titleHeight;

            // The legend's desired size is taken from the side it sits on. With the legend at
            // Bottom and a desired height of 40, the example ends as (0, 30, 399, 229). None takes
            // nothing away.
            switch (this.LegendPosition) {
                case RadPosition.Left:
                    rect.X += (int)this.legendStack.DesiredSize.Width;
                    rect.Width -= (int)this.legendStack.DesiredSize.Width;
                    break;

                case RadPosition.Right:
                    rect.Width -= (int)this.legendStack.DesiredSize.Width;
                    break;

                case RadPosition.Top:
                    rect.Y += (int)this.legendStack.DesiredSize.Height;
                    rect.Height -= (int)this.legendStack.DesiredSize.Height;
                    break;

                case RadPosition.Bottom:
                    rect.Height -= (int)this.legendStack.DesiredSize.Height;
                    break;
            }

            return rect;
        }

        /// <summary>
        /// Updates the rectangles that represent the visible area of each cell.
        /// </summary>
        public virtual void UpdateCachedBounds() {
            // Rebuilds every rectangle from the current content area, header settings and
            // definition counts. The map is cleared first so that keys for hidden headers or
            // removed rows do not survive.
            this.cellIndicesToRects.Clear();
            Rectangle clientRect = this.GetContentPaintRectangle();

            float headerWidth = 0;
            float headerHeight = 0;

            // Header sizes are scaled by the DPI factor. A hidden header contributes zero, so the
            // value grid takes that space.
            if (this.AreRowHeadersShown) {
                headerWidth = TelerikDpiHelper.ScaleFloat(this.RowHeaderWidth, this.DpiScaleFactor);
            }
            if (this.AreColumnHeadersShown) {
                headerHeight = TelerikDpiHelper.ScaleFloat(this.ColumnHeaderHeight, this.DpiScaleFactor);
            }

            // Assumes headers on the left and top. Continuing the example with a 120-wide row
            // header and a 26-high column header: the value area is (120, 56, 279, 203).
            RectangleF valueCellsRect = new RectangleF(
                clientRect.X + headerWidth,
                clientRect.Y + headerHeight,
                clientRect.Width - headerWidth,
                clientRect.Height - headerHeight);

            // With row headers on the right, the value area starts at the left edge of the content
            // and the header strip sits after it.
            bool isRowHeadersRight = false;
            if (this.RowHeadersPosition == RowHeadersPosition.Right) {
                valueCellsRect.X = clientRect.X;
                isRowHeadersRight = true;
            }

            bool isColumnHeadersBottom = false;
            // With column headers at the bottom, the value area starts at the top of the content
            // and the header strip sits below it.
            if (this.ColumnHeadersPosition == ColumnHeadersPosition.Bottom) {
                valueCellsRect.Y = clientRect.Y;
                isColumnHeadersBottom = true;
            }

            // Cell width and height
            float cellWidth = valueCellsRect.Width / this.Definition.ColumnsCount;
            // The cells divide the value area evenly. With 3 columns and 2 rows in the example:
            // 279 / 3 = 93 wide and 203 / 2 = 101.5 high, as floats.
            float cellHeight = valueCellsRect.Height / this.Definition.RowsCount;

            RectangleF headerRect = new RectangleF();

            // Header top-left cell (independent of showing row and column headers)
            if (this.AreRowHeadersShown && this.AreColumnHeadersShown) {
                // The corner cell is added only when both header kinds are shown. It sits where
                // the row-header strip and the column-header strip meet, which moves to the right
                // and/or bottom with the header positions.
                headerRect.X = clientRect.X;
                headerRect.Y = clientRect.Y;
                headerRect.Width = headerWidth;
                headerRect.Height = headerHeight;

                // RowHeaders are right
                if (isRowHeadersRight) {
                    headerRect.X = clientRect.Right - headerWidth;
                }
                // ColumnHeaders are bottom
                if (isColumnHeadersBottom) {
                    headerRect.Y = clientRect.Bottom - headerHeight;
                }

                // Keyed (-1, -1). PaintHeaders paints it with DescriptionContent, and
                // GetToolTipText returns that same text for it.
                this.cellIndicesToRects.Add(new CellIndex(HeaderCellIndex, HeaderCellIndex), headerRect);
            }

            // Column Headers
            if (this.AreColumnHeadersShown) {
                // Column headers line up with the value columns: each is one cell wide and they
                // are laid left to right from the start of the value area. With left row headers
                // in the example, they sit at X 120, 213 and 306, Y 30, height 26.
                headerRect.X = clientRect.X + headerWidth;
                headerRect.Y = clientRect.Y;
                headerRect.Width = cellWidth;
                headerRect.Height = headerHeight;

                // RowHeaders are right
                if (isRowHeadersRight) {
                    headerRect.X = clientRect.X;
                }

                // ColumnHeaders are bottom
                if (isColumnHeadersBottom) {
                    // Bottom column headers take the strip below the value cells.
                    headerRect.Y = clientRect.Bottom - headerHeight;
                }

                for (int index = 0; index < this.definition.ColumnsCount; index++) {
                    this.cellIndicesToRects.Add(new CellIndex(HeaderCellIndex, index), headerRect);
                    headerRect.X += cellWidth;
                }
            }

            // Row headers
            if (this.AreRowHeadersShown) {
                // Row headers line up with the value rows: each is one cell high and they are
                // stacked downward from the top of the value area. In the example they sit at Y 56
                // and 157.5, X 0, width 120.
                headerRect.X = clientRect.X;
                headerRect.Y = clientRect.Y + headerHeight;
                headerRect.Width = headerWidth;
                headerRect.Height = cellHeight;

                // RowHeaders are right
                if (isRowHeadersRight) {
                    headerRect.X = clientRect.Right - headerWidth;
                }

                // ColumnHeaders are bottom
                if (isColumnHeadersBottom) {
                    // With column headers at the bottom, the value rows start at the top of the
                    // content, so the row headers do too.
                    headerRect.Y = clientRect.Y;
                }

                for (int index = 0; index < this.Definition.RowsCount; index++) {
                    this.cellIndicesToRects.Add(new CellIndex(index, HeaderCellIndex), headerRect);
                    headerRect.Y += cellHeight;
                }
            }

            // Value cells
            RectangleF valueRect = new RectangleF(valueCellsRect.X, valueCellsRect.Y, cellWidth, cellHeight);
            // Value cells are added row by row, with X reset at each new row. In the example, cell
            // (1, 2) gets X 120 + 2 × 93 = 306 and Y 56 + 101.5 = 157.5.
            for (int row = 0; row < this.Definition.RowsCount; row++) {
                for (int column = 0; column < this.Definition.ColumnsCount; column++) {
                    this.cellIndicesToRects.Add(new CellIndex(row, column), valueRect);
                    valueRect.X += cellWidth;
                }
                valueRect.X = valueCellsRect.X;
                valueRect.Y += cellHeight;
            }
        }

        /// <summary>
        /// Resets the legend presentation from the Data.
        /// </summary>
        public virtual void ResetLegendItems() {
            // Does nothing while the legend is hidden. Otherwise the legend rebuilds its visual
            // items.
            if (this.ShowLegend) {
                this.LegendElement.ResetVisualItems();
            }
        }

        /// <summary>
        /// A style setting can change any cached property, so the whole cache is dropped after the
        /// base class applies the setting. The next getter call reads fresh values.
        /// </summary>
        protected internal override ValueUpdateResult AddStylePropertySetting(IPropertySetting setting) {
            ValueUpdateResult result = base.AddStylePropertySetting(setting);
            this.cache.Clear();
            return result;
        }

        #region Interaction

        /// <summary>
        /// Gets the index of the cell under a point.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <param name="rowIndex">Index of the row under the point.</param>
        /// <param name="columnIndex">Index of the column under the point.</param>
        protected virtual void GetCellIndex(Point location, out int rowIndex, out int columnIndex) {
            // Points outside the content rectangle yield the indices of CellIndex.Empty. Points
            // inside that match no stored rectangle yield (-1, -1), the corner key.
            Rectangle visibleCellsArea = this.GetContentPaintRectangle();
            if (!visibleCellsArea.Contains(location)) {
                rowIndex = CellIndex.Empty.RowIndex;
                columnIndex = CellIndex.Empty.ColumnIndex;
                return;
            }
            rowIndex = HeaderCellIndex;
            columnIndex = HeaderCellIndex;
            // Scans every stored rectangle and stops at the first that contains the point.
            // RectangleF.Contains includes the left and top edges but not the right and bottom, so
            // a point on a shared edge belongs to the cell to its right or below.
            foreach (KeyValuePair<CellIndex, RectangleF> kvp in this.cellIndicesToRects) {
                RectangleF cellRect = kvp.Value;
                if (cellRect.Contains(location)) {
                    rowIndex = kvp.Key.RowIndex;
                    columnIndex = kvp.Key.ColumnIndex;
                    break;
                }
            }
        }

        /// <summary>Handles the mouse leaving the RadHeatMapElement.</summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnMouseLeave(EventArgs e) {
            // A screen tip is hidden only in ScreenTip mode. The tool tip in the other mode runs
            // out after the duration passed to Show.
            base.OnMouseLeave(e);
            if (this.ToolTipDisplayMode == Telerik.WinControls.UI.HeatMap.ToolTipDisplayMode.ScreenTip) {
                this.HideScreenTip();
            }
            // Resetting the tip cell means that coming back into the same cell shows its tip
            // again.
            this.toolTipCellIndex = CellIndex.Empty;

            // Clears the hover through the setter, which raises HoveredCellIndexChanged and
            // repaints.
            this.HoveredCellIndex = CellIndex.Empty;
            this.HoveredCellIndex = CellIndex.Empty;
            this.Invalidate();
        }

        /// <summary>
        /// Raises the <see cref="E:MouseDown" /> event.
        /// </summary>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        protected override void OnMouseDown(MouseEventArgs e) {
            // Clicks become selection only while AllowSelection is on. The hit index goes through
            // the SelectedCellIndex setter, which ignores header cells and lets handlers cancel
            // the change.
            base.OnMouseDown(e);
            if (this.AllowSelection) {
                int rowIndex; int columnIndex;
                this.GetCellIndex(e.Location, out rowIndex, out columnIndex);
                this.SelectedCellIndex = new CellIndex(rowIndex, columnIndex);
            }
        }

        /// <summary>Handles a mouse hover RadHeatMapElement.</summary>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            // One hit test serves both hot tracking and tips. Each feature is applied only if it
            // is enabled.
            if (this.AllowHotTracking || this.AllowToolTips) {
                int rowIndex; int columnIndex;
                this.GetCellIndex(e.Location, out rowIndex, out columnIndex);
                if (this.AllowHotTracking) {
                    this.HoveredCellIndex = new CellIndex(rowIndex, columnIndex);
                }
                if (this.AllowToolTips) {
                    this.ManageToolTip(e.Location, rowIndex, columnIndex);
                }
            }
        }

        /// <summary>
        /// Handles a tool tip.
        /// </summary>
        protected virtual void ManageToolTip(Point location, int rowIndex, int columnIndex) {
            // Tips are requested only when the mouse enters a different cell. The new index is
            // stored even when it turns out to be empty, so moving from outside back onto the same
            // cell counts as a change.
            if (!this.AllowToolTips) {
                return;
            }

            bool showToolTip = false;
            if (this.toolTipCellIndex.RowIndex != rowIndex || this.toolTipCellIndex.ColumnIndex != columnIndex) {
                this.toolTipCellIndex = new CellIndex(rowIndex, columnIndex);
                showToolTip = true;
            }

            if (!showToolTip) { return; }

            // An empty index, meaning the mouse is outside the content area, shows nothing.
            CellIndex tipIndex = CellIndex.Empty;
            if (this.toolTipCellIndex != null) {
                tipIndex = this.toolTipCellIndex;
            }
            if (tipIndex.IsEmpty) {
                return;
            }

            string headerText; string contentText;
            this.GetToolTipText(out headerText, out contentText, tipIndex);
            // Screen-tip path: any tip already showing is hidden, the caption and main labels are
            // filled, and ScreenTipShowing is raised so a handler can edit the tip or its location
            // or cancel it. The tip is skipped if cancelled or if every label is empty.
            if (this.ToolTipDisplayMode == Telerik.WinControls.UI.HeatMap.ToolTipDisplayMode.ScreenTip) {
                this.HideScreenTip();
                RadOffice2007ScreenTipElement screenTip = this.ScreenTipElement;
                screenTip.CaptionLabel.Text = headerText;
                screenTip.MainTextLabel.Text = contentText;
                HeatMapScreenTipEventArgs args = new HeatMapScreenTipEventArgs(screenTip, location, tipIndex);
                this.OnScreenTipShowing(args);
                if (args.Cancel || !this.CanShowScreenTip(screenTip)) {
                    return;
                }
                // The caption and footer are shown only when they have text, so a data cell with
                // no footer text shows only the value caption and the main text.
                screenTip.CaptionVisible = !string.IsNullOrEmpty(screenTip.CaptionLabel.Text);
                screenTip.FooterVisible = !string.IsNullOrEmpty(screenTip.FooterTextLabel.Text);

                // The tip is requested at the location from the arguments, passed as a Size, with
                // a 100 ms delay.
                this.ShowScreenTip(new ScreenTipNeededEventArgs(this, new Size(args.Location.X, args.Location.Y)) { Delay = 100 });
            } else {
                // Tool-tip path: the location is converted to screen coordinates and the header
                // and content are joined with a line break, or left empty when both are empty.
                // ToolTipShowing can edit or cancel the tip. The default duration is 2000 ms, and
                // a tip that is already active is hidden before the new one is shown.
                Point p = this.PointToScreen(location);
                string tipText = ((headerText == string.Empty) && (contentText == string.Empty)) ? 
                    string.Empty : headerText + "\r\n" + contentText;

                HeatMapToolTipEventArgs args = new HeatMapToolTipEventArgs(this.ToolTip, tipText, 2000, p, tipIndex);
                this.OnToolTipShowing(args);
                if (args.Cancel || string.IsNullOrEmpty(args.Text)) {
                    return;
                }
                if (this.ToolTip.Active) {
                    this.ToolTip.Hide();
                }
                this.ToolTip.Show(args.Text, args.Location, args.Duration);
            }
        }

        /// <summary>
        /// Builds the tip text from the cell kind. A value cell gives the formatted value (or
        /// EmptyCellText for NaN) as the header, with the column header and row header on two lines
        /// as the content. The corner cell gives DescriptionContent. A row header gives its row
        /// text and a column header gives its column text, with empty content in those three cases.
        /// </summary>
        private void GetToolTipText(out string headerText, out string contentText, CellIndex tipIndex) {
            headerText = string.Empty;
            contentText = string.Empty;

            if (tipIndex.IsDataCell) {
                object column = this.Definition.GetColumnHeader(tipIndex.ColumnIndex);
                string columnString = this.GetFormattedString(column, this.ColumnHeaderTextFormat);
                object row = this.Definition.GetRowHeader(tipIndex.RowIndex);
                string rowString = this.GetFormattedString(row, this.RowHeaderTextFormat);
                double value = this.Definition.GetValue(tipIndex.RowIndex, tipIndex.ColumnIndex);
                headerText = this.GetFormattedText(value) ?? "";
                contentText = columnString + "\r\n" + rowString;
                return;
            }

            // A column index of -1 means the row-header column. Within that column, a row index of
            // -1 is the corner.
            if (tipIndex.ColumnIndex == HeaderCellIndex) {
                if (tipIndex.RowIndex == HeaderCellIndex) {
                    headerText = this.DescriptionContent;
                    return;
                }
                object row = this.Definition.GetRowHeader(tipIndex.RowIndex);
                headerText = this.GetFormattedString(row, this.RowHeaderTextFormat);
                return;
            }

            // A row index of -1 with a real column index means a column header.
            if (tipIndex.RowIndex == HeaderCellIndex) {
                object column = this.Definition.GetColumnHeader(tipIndex.ColumnIndex);
                headerText = this.GetFormattedString(column, this.ColumnHeaderTextFormat);
            }
        }

        private bool CanShowScreenTip(RadOffice2007ScreenTipElement screenTip) {
            // True if any label has text. ManageToolTip uses it to avoid showing an empty screen
            // tip.
            if (!string.IsNullOrEmpty(screenTip.CaptionLabel.Text)
                || !string.IsNullOrEmpty(screenTip.MainTextLabel.Text)
                || !string.IsNullOrEmpty(screenTip.CaptionLabel.Text)
                || !string.IsNullOrEmpty(screenTip.FooterTextLabel.Text)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for every input behavior. Screen tips from this element come only from
        /// ManageToolTip's direct ShowScreenTip call.
        /// </summary>
        protected override bool OnShowScreenTip(ComponentInputBehavior inputBehavior) {
            return false;
        }

        #endregion
        // Painting
        #region Painting

       /// <summary>
        /// Paints the control content.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        protected override void PaintContent(Telerik.WinControls.Paint.IGraphics graphics) {
            // The base paints the element's own fill and border first. In design mode nothing more
            // is drawn. Otherwise headers are painted before value cells.
            base.PaintContent(graphics);

            if (this.IsDesignMode) {
                return;
            }

            // Paint the headers first.
            this.PaintHeaders(graphics);

            // Paint the cells
            this.PaintCells(graphics);
        }
        /// <summary>
        /// Paints the headers.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        public virtual void PaintHeaders(Telerik.WinControls.Paint.IGraphics graphics) {
            // Goes over the same keys UpdateCachedBounds adds: the corner only when both header
            // kinds are shown, then every column header, then every row header.
            if (this.AreRowHeadersShown && this.AreColumnHeadersShown) {
                this.PaintHeaderCell(graphics, new CellIndex(HeaderCellIndex, HeaderCellIndex));
            }

            if (this.AreColumnHeadersShown) {
                for (int i = 0; i < this.Definition.ColumnsCount; i++) {
                    this.PaintHeaderCell(graphics, new CellIndex(HeaderCellIndex, i));
                }
            }

            if (this.AreRowHeadersShown) {
                for (int i = 0; i < this.Definition.RowsCount; i++) {
                    this.PaintHeaderCell(graphics, new CellIndex(i, HeaderCellIndex));
                }
            }
        }

        /// <summary>
        /// Paints the header cell.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        public virtual void PaintHeaderCell(Telerik.WinControls.Paint.IGraphics graphics, CellIndex cellIndex) {
            // Nothing is painted when the element has no area.
            RectangleF bounds = this.Bounds;
            if (bounds.Width <= 0 || bounds.Height <= 0) {
                return;
            }

            // A row index of -1 covers the column headers and also the corner cell, so the corner
            // takes the column-header path and reads DescriptionContent.
            bool isColumnHeader = cellIndex.RowIndex == HeaderCellIndex;
            Color bcgColor = this.HeaderCellBackColor;
            Color borderColor = this.HeaderCellBorderColor;
            Color foreColor = this.HeaderCellForeColor;
            // A header fore color that is empty or fully transparent falls back to the element's
            // ForeColor.
            if (!this.CanPaintColor(foreColor)) {
                foreColor = this.ForeColor;
            }


            // Hover highlighting applies only when the hovered cell is not itself a header.
            // Hovering value cell (2, 3) highlights row header (2, -1) and column header (-1, 3),
            // because each shares one index with it.
            if (!this.hoveredCellIndex.IsHeaderCell) {
                if (this.hoveredCellIndex.RowIndex == cellIndex.RowIndex || this.hoveredCellIndex.ColumnIndex == cellIndex.ColumnIndex) { 
                    if (this.CanPaintColor(this.HeaderCellHoverBackColor)) {
                        bcgColor = this.HeaderCellHoverBackColor;
                    }
                    if (this.CanPaintColor(this.HeaderCellHoverForeColor)) {
                        foreColor = this.HeaderCellHoverForeColor;
                    }
                }
            }

            object header = null;
            var headerRect = cellIndicesToRects[cellIndex];
            string formattedHeaderText;

            // The corner has no header object and shows DescriptionContent. Other headers get
            // their object from the definition and are formatted with the matching header text
            // format.
            if (isColumnHeader) {
                if (cellIndex.ColumnIndex == HeaderCellIndex) {
                    formattedHeaderText = this.DescriptionContent;
                } else {
                    header = this.Definition.GetColumnHeader(cellIndex.ColumnIndex);
                    formattedHeaderText = this.GetFormattedString(header, this.ColumnHeaderTextFormat);
                }
            } else {
                headerRect = cellIndicesToRects[cellIndex];
                header = this.Definition.GetRowHeader(cellIndex.RowIndex);
                formattedHeaderText = this.GetFormattedString(header, this.RowHeaderTextFormat);
            }

            // The header font falls back to the cell font when none is set, and is scaled to the
            // DPI height factor.
            Font font = this.GetScaledFont(this.DpiScaleFactor.Height, this.HeaderCellFont ?? this.Font);
            // The wrap setting becomes either LineLimit or NoWrap. It goes through the arguments,
            // where a handler can change it.
            StringFormatFlags formatFlags = 0;
            if (this.WrapHeaderCellText) {
                formatFlags |= StringFormatFlags.LineLimit;
            } else {
                formatFlags |= StringFormatFlags.NoWrap;
            }

            // cancellable args
            HeatMapHeaderCellPaintingEventArgs cpea;
            // The argument type tells a handler whether it is painting a column header (including
            // the corner) or a row header. If a handler sets Handled, default painting and the
            // painted event are both skipped.
            if (isColumnHeader) {
                cpea = new HeatMapColumnHeaderCellPaintingEventArgs(
                    cellIndex, header,
                    (Graphics)graphics.UnderlayGraphics,
                    headerRect, bcgColor,
                    foreColor, borderColor, this.HeaderCellBorderWidth,
                    font, formattedHeaderText,
                    this.HeaderCellTextAlignment, formatFlags,
                    StringTrimming.EllipsisCharacter);
            } else {
                cpea = new HeatMapRowHeaderCellPaintingEventArgs(
                    cellIndex, header,
                    (Graphics)graphics.UnderlayGraphics,
                    headerRect, bcgColor,
                    foreColor, borderColor, this.HeaderCellBorderWidth,
                    font, formattedHeaderText,
                    this.HeaderCellTextAlignment, formatFlags,
                    StringTrimming.EllipsisCharacter);
            }
            this.OnHeaderPainting(cpea);
            if (cpea.Handled) { return; }

            // paint using args
            headerRect = cpea.Bounds;
            // Everything is read back from the arguments, so a handler can move the header,
            // recolor it, change its font or border, or replace its text without taking over the
            // painting.
            bcgColor = cpea.BackColor;
            foreColor = cpea.ForeColor;
            borderColor = cpea.BorderColor;
            int borderWidth = cpea.BorderWidth;
            font = cpea.Font;
            formattedHeaderText = cpea.Text;

            // Background first, then text, then border, so the border is drawn over the text at
            // the edges.
            this.PaintHeaderCellBackground(cellIndex, graphics, headerRect, bcgColor);
            this.PaintHeaderCellText(cellIndex, graphics, headerRect, formattedHeaderText, foreColor, font, cpea.TextAlignment, cpea.Trimming, cpea.FormatFlags);
            this.PaintHeaderCellBorder(cellIndex, graphics, headerRect, borderColor, borderWidth);

            // notify painted
            HeatMapHeaderCellPaintedEventArgs cpe;
            // The painted event receives the final bounds, including any change made by a painting
            // handler.
            if (isColumnHeader) {
                cpe = new HeatMapColumnHeaderCellPaintedEventArgs(cellIndex, (Graphics)graphics.UnderlayGraphics, headerRect);
            } else {
                cpe = new HeatMapRowHeaderCellPaintedEventArgs(cellIndex, (Graphics)graphics.UnderlayGraphics, headerRect);
            }
            this.OnHeaderPainted(cpe);
        }

        /// <summary>
        /// Gets a string representation of a header. The string is formatted with the specified text format.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="format">The text format of this header.</param>
        /// <returns></returns>
        public virtual string GetFormattedString(object header, string format) {
            // Wraps the format in a composite format item and formats with the current thread's
            // culture. For example, header 0.5 with format P0 gives {0:P0} and prints as a
            // percentage.
            return string.Format(Thread.CurrentThread.CurrentCulture, "{0:" + format + "}", header);
        }

        protected virtual string GetFormattedText(double value) {
            // NaN marks a cell with no value and is shown as EmptyCellText. Any other number is
            // formatted with CellTextFormat.
            if (!double.IsNaN(value)) {
                return this.GetFormattedString(value, this.CellTextFormat);
            } else {
                return this.EmptyCellText;
            }
        }

        /// <summary>
        /// Determines whether the specified color can be painted.
        /// </summary>
        /// <param name="color">The color.</param>
        /// <returns>
        ///   <c>true</c> if the specified color is set and has at least one alpha channel above 0; otherwise, <c>false</c>.
        /// </returns>
        private bool CanPaintColor(Color color) {
            // Colors are paintable if they are set and have at least one alpha channel above 0
            if (!color.IsEmpty) {
                // A set color counts only if its alpha is above zero, so a fully transparent color
                // is treated like an unset one.
                return color.A > 0;
            }
            return false;
        }

        protected virtual void PaintHeaderCellBackground(Telerik.WinControls.UI.HeatMap.CellIndex cellIndex,
            Telerik.WinControls.Paint.IGraphics graphics, RectangleF headerRect, Color backColor) {
            // Header cells with no paintable back color leave the area already painted by the base
            // fill.
            if (CanPaintColor(backColor)) {
                graphics.FillRectangle(headerRect, backColor);
            }
        }

        protected virtual void PaintHeaderCellText(Telerik.WinControls.UI.HeatMap.CellIndex cellIndex, Telerik.WinControls.Paint.IGraphics graphics,
            RectangleF headerRect, string headerText,
            Color foreColor, Font font,
            ContentAlignment textAlignment, StringTrimming trimming, StringFormatFlags formatFlags) {
            // Blank text and unpaintable colors draw nothing.
            if (string.IsNullOrWhiteSpace(headerText)) {
                return;
            }
            if (!this.CanPaintColor(foreColor)) {
                return;
            }

            // The text is inset by 4 pixels on the left only, and the width shrinks by the same
            // amount so the right edge does not move.
            int paddingSpace = 4;
            RectangleF textRect = new RectangleF(headerRect.X + paddingSpace, headerRect.Y, headerRect.Width - paddingSpace, headerRect.Height);
            using (StringFormat sf = new StringFormat()) {
                sf.Trimming = trimming;
                sf.FormatFlags = formatFlags;

                sf.Alignment = TelerikAlignHelper.TranslateAlignment(textAlignment);
                sf.LineAlignment = TelerikAlignHelper.TranslateLineAlignment(textAlignment);

                SizeF textSize = (graphics as Telerik.WinControls.Paint.RadGdiGraphics).MeasureString(headerText, font, (int)textRect.Width, sf);
                // Text areas narrower or shorter than 4 pixels are skipped so that nothing is
                // drawn into tiny headers.
                if (textRect.Width < 4 || textRect.Height < 4) {
                    return;
                }
                graphics.DrawString(
                    headerText, textRect, font,
                    foreColor,
                    sf, Orientation.Horizontal, false);
            }
        }

        protected virtual void PaintHeaderCellBorder(Telerik.WinControls.UI.HeatMap.CellIndex cellIndex, Telerik.WinControls.Paint.IGraphics graphics,
            RectangleF rectangle,
            Color borderColor, int borderWidth) {
            // Needs a paintable color and a positive width. The pen is centered on the rectangle's
            // edge, so neighboring header borders overlap at shared edges.
            if (this.CanPaintColor(borderColor) && borderWidth > 0) {
                graphics.DrawRectangle(rectangle, borderColor, PenAlignment.Center, borderWidth);
            }
        }

        /// <summary>
        /// Paints the cells.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        public virtual void PaintCells(Telerik.WinControls.Paint.IGraphics graphics) {
            // Paints value cells row by row. Each cell's rectangle is looked up from
            // cellIndicesToRects, and its data item comes from the definition.
            for (int row = 0; row < this.Definition.RowsCount; row++) {
                for (int column = 0; column < this.Definition.ColumnsCount; column++) {
                    HeatMapDataItem dataItem = this.Definition.GetDataItem(row, column);
                    CellIndex cellIndex = new CellIndex(row, column);
                    RectangleF rect = this.cellIndicesToRects[cellIndex];
                    this.PaintCell(graphics, rect, cellIndex, dataItem);
                }
            }
        }

        /// <summary>
        /// Paints the cell.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="rect">The cell rectangle.</param>
        /// <param name="cellIndex">The row and column index of the cell.</param>
        public virtual void PaintCell(Telerik.WinControls.Paint.IGraphics graphics, RectangleF rect, CellIndex cellIndex, HeatMapDataItem dataItem) {
            // Degenerate cell rectangles are skipped before any event is raised.
            if (rect.Width <= 0 || rect.Height <= 0) {
                return;
            }
            rect.Inflate(-1, -1);// The border would be under the cells otherwise

            // The definition supplies the cell color as an ARGB integer. An empty or fully
            // transparent result falls back to the element's BackColor.
            Color bcgColor = Color.FromArgb(this.Definition.GetColor(cellIndex));
            if (!CanPaintColor(bcgColor)) {
                bcgColor = this.BackColor;
            }

            // By default there is no border: an empty color fails CanPaintColor. The selection
            // border wins over the hover border when one cell is both selected and hovered.
            Color borderColor = Color.Empty;
            int borderWidth = 1;
            if (!this.SelectedCellIndex.IsEmpty && this.SelectedCellIndex == cellIndex) {
                borderColor = this.SelectedCellBorderColor;
                borderWidth = this.SelectedCellBorderWidth;
            } else if (!this.HoveredCellIndex.IsEmpty && this.HoveredCellIndex == cellIndex) {
                borderColor = this.HoveredCellBorderColor;
                borderWidth = this.HoveredCellBorderWidth;
            }

            // The definition picks the text color from the background actually used, so text on
            // the fallback back color also gets a matching fore color.
            Color foreColor = this.Definition.GetForeColor(bcgColor);

            double value = this.Definition.GetValue(cellIndex);
            // The value is formatted only when DisplayCellText is on. NaN values become
            // EmptyCellText.
            string formattedText = this.DisplayCellText ? this.GetFormattedText(value) : string.Empty;

            // Value cells use the element font scaled to the DPI height factor. HeaderCellFont
            // does not apply here.
            var font = this.GetScaledFont(this.DpiScaleFactor.Height);
            HeatMapCellPaintingEventArgs cpea = new HeatMapCellPaintingEventArgs(cellIndex,
                (Graphics)graphics.UnderlayGraphics, rect, 
                bcgColor, foreColor, borderColor, borderWidth,
                font, formattedText,
                this.CellTextAlignment, StringFormatFlags.NoWrap, StringTrimming.EllipsisCharacter);
            // Raises CellPainting. Setting Handled skips both default painting and CellPainted for
            // this cell.
            this.OnItemPainting(cpea);
            if (cpea.Handled) { return; }

            // paint using args
            rect = cpea.Bounds;
            // Back color, fore color, font and text are also taken from the arguments, so handler
            // changes apply.
            bcgColor = cpea.BackColor;
            foreColor = cpea.ForeColor;
            borderColor = cpea.BorderColor;
            borderWidth = cpea.BorderWidth;
            font = cpea.Font;
            formattedText = cpea.Text;

            // The border color and width are read back from the args, so a handler can change
            // both.
            bool paintBorder = this.CanPaintColor(borderColor) && borderWidth > 0;

            // Background rectangle
            RectangleF bcgRect = rect;
            // With no border or a 1-pixel border, the background grows back by one pixel on the
            // right and bottom. For a 93x101.5 cell at (120, 56), the inflated rectangle (121, 57,
            // 91, 99.5) fills 92x100.5. That ends one pixel before the next cell's fill at X 214,
            // leaving a thin gap of the element's background between cells.
            if (!paintBorder || borderWidth == 1) {
                bcgRect.Width += 1;
                bcgRect.Height += 1;
            }

            // Text is drawn before the border, so the border lies on top of any text near the
            // edges.
            this.PaintCellBackground(cellIndex, graphics, bcgRect, bcgColor);
            this.PaintCellText(cellIndex, graphics, rect, formattedText, foreColor, font, cpea.TextAlignment);

            // Exclude border width
            if (paintBorder && borderWidth > 1) {
                // For borders wider than one pixel, the rectangle moves right and down by the
                // extra width and shrinks by the same amount. With width 2, (121, 57, 91, 99.5)
                // becomes (122, 58, 90, 98.5).
                int exceedingBorder = borderWidth - 1;
                rect.X += exceedingBorder;
                rect.Y += exceedingBorder;
                rect.Width -= exceedingBorder;
                rect.Height -= exceedingBorder;
            }
            // The border is drawn last and only if the color is paintable and the width is
            // positive.
            this.PaintCellBorder(cellIndex, graphics, rect, borderColor, borderWidth);

            // CellPainted gets the rectangle after the border adjustment, not the original cell
            // rectangle.
            this.OnCellPainted(new HeatMapCellPaintedEventArgs(cellIndex,
                (Graphics)graphics.UnderlayGraphics, rect));
        }

        protected virtual void PaintCellBackground(CellIndex cellIndex, Telerik.WinControls.Paint.IGraphics graphics, RectangleF rectangle,
            Color backColor) {
            // Transparent or unset colors leave the background as it is.
            if (this.CanPaintColor(backColor)) {
                graphics.FillRectangle(rectangle, backColor);
            }
        }

        /// <summary>
        /// Paints the cell text.
        /// </summary>
        protected virtual void PaintCellText(CellIndex cellIndex, Telerik.WinControls.Paint.IGraphics graphics,
            RectangleF rectangle, string text,
            Color foreColor, Font font, ContentAlignment textAlignment) {
            // Blank text and unpaintable colors draw nothing.
            if (string.IsNullOrWhiteSpace(text)) {
                return;
            }
            if (!this.CanPaintColor(foreColor)) {
                return;
            }
            RectangleF textRect = new RectangleF(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            // The text area is inset by 2 pixels on each side, so text does not touch the cell
            // edges or its border.
            textRect.Inflate(-2, -2);

            using (StringFormat sf = new StringFormat()) {
                sf.Trimming = StringTrimming.EllipsisCharacter;
                // Wrapping reads WrapCellText directly, not the format flags carried in the
                // painting arguments. Trimming is always an ellipsis.
                if (this.WrapCellText) {
                    sf.FormatFlags |= StringFormatFlags.LineLimit;
                } else {
                    sf.FormatFlags |= StringFormatFlags.NoWrap;
                }

                sf.Alignment = TelerikAlignHelper.TranslateAlignment(textAlignment);
                sf.LineAlignment = TelerikAlignHelper.TranslateLineAlignment(textAlignment);

                SizeF textSize = (graphics as Telerik.WinControls.Paint.RadGdiGraphics).MeasureString(text, font, (int)textRect.Width, sf);
                // Text areas smaller than 4 pixels in either dimension are skipped.
                if (textRect.Width < 4 || textRect.Height < 4) {
                    return;
                }
                graphics.DrawString(
                    text, textRect, font,
                    foreColor,
                    sf, Orientation.Horizontal, false);
            }
        }

        protected virtual void PaintCellBorder(CellIndex cellIndex, Telerik.WinControls.Paint.IGraphics graphics, 
            RectangleF rectangle, Color borderColor, int borderWidth) {
            // Uses an outset pen alignment, unlike header borders, which use a centered pen.
            if (this.CanPaintColor(borderColor) && borderWidth > 0) {
                graphics.DrawRectangle(rectangle, borderColor, PenAlignment.Outset, borderWidth);
            }
        }


        #endregion

        protected override bool ShouldMeasureChild(RadElement child) {
            // The title and legend stacks are left out of base measuring because MeasureOverride
            // measures them with sizes of its own.
            return child != this.titleStack && child != this.legendStack && base.ShouldMeasureChild(child);
        }

        protected override bool ShouldArrangeChild(RadElement child) {
            // The title and legend stacks are left out of base arranging because ArrangeOverride
            // places them by legend position and alignment.
            return child != this.titleStack && child != this.legendStack && base.ShouldArrangeChild(child);
        }

        protected override SizeF MeasureOverride(SizeF availableSize) {
            // The legend is measured against the full available size first. The title is then
            // measured against what remains: the legend's height comes off for Top and Bottom, and
            // its width for every other position. The element always asks for all of the available
            // size.
            base.MeasureOverride(availableSize);
            this.legendStack.Measure(availableSize);

            SizeF availableContentRectSize = availableSize;
            if (this.LegendPosition == RadPosition.Top || this.LegendPosition == RadPosition.Bottom) {
                availableContentRectSize.Height -= this.legendStack.DesiredSize.Height;
            } else {
                availableContentRectSize.Width -= this.legendStack.DesiredSize.Width;
            }

            this.titleStack.Measure(availableContentRectSize);
            return availableSize;
        }

        protected override SizeF ArrangeOverride(SizeF finalSize) {
            base.ArrangeOverride(finalSize);

            // The client rectangle excludes the border when DrawBorder is on. The legend starts at
            // the client origin at its desired size, and the title starts as a full-width strip at
            // the top.
            RectangleF clientRect = this.GetClientRectangle(this.DrawBorder, finalSize);
            RectangleF legendRect = new RectangleF(clientRect.Location, this.legendStack.DesiredSize);

            RectangleF titleRect = new RectangleF(clientRect.X, clientRect.Y, clientRect.Width, this.titleStack.DesiredSize.Height);

            // Alignment moves the legend along the side it sits on: horizontally for Top and
            // Bottom, vertically for the other positions. For a client width of 400 and a legend
            // width of 100, Center sets X to client X + 150 and Far sets it to client X + 300.
            // Near keeps the origin.
            if (this.LegendPosition == RadPosition.Top || this.LegendPosition == RadPosition.Bottom) {
                if (this.LegendAlignment == Telerik.WinControls.UI.HeatMap.LegendAlignment.Center) {
                    legendRect.X = clientRect.X + (clientRect.Width - this.legendStack.DesiredSize.Width) / 2;
                } else if (this.LegendAlignment == Telerik.WinControls.UI.HeatMap.LegendAlignment.Far) {
                    legendRect.X = clientRect.Right - this.legendStack.DesiredSize.Width;
                }
            } else {
                if (this.LegendAlignment == Telerik.WinControls.UI.HeatMap.LegendAlignment.Center) {
                    legendRect.Y = clientRect.Y + (clientRect.Height - this.legendStack.DesiredSize.Height) / 2;
                } else if (this.LegendAlignment == Telerik.WinControls.UI.HeatMap.LegendAlignment.Far) {
                    legendRect.Y = clientRect.Bottom - this.legendStack.DesiredSize.Height;
                }
            }

            // The position decides the final legend rectangle and how the title makes room for it.
            // None, or any unknown value, arranges the legend into an empty rectangle. Left and
            // Right stretch the legend to full height and narrow the title. Top stretches it to
            // full width and pushes the title down. Bottom pins it to the bottom edge and leaves
            // the title as it is.
            switch (this.LegendPosition) {
                case RadPosition.None:
                default:
                    legendRect = RectangleF.Empty;
                    break;
                case RadPosition.Left:
                    legendRect.Height = clientRect.Height;
                    titleRect.X += legendRect.Width;
                    titleRect.Width -= legendRect.Width;
                    break;
                case RadPosition.Right:
                    legendRect.X = clientRect.Right - this.legendStack.DesiredSize.Width;
                    legendRect.Height = clientRect.Height;
                    titleRect.Width -= legendRect.Width;
                    break;
                case RadPosition.Top:
                    legendRect.Width = clientRect.Width;
                    legendRect.Y = clientRect.Y;
                    titleRect.Y += legendRect.Height;
                    break;
                case RadPosition.Bottom:
                    legendRect.Y = clientRect.Bottom - this.legendStack.DesiredSize.Height;
                    legendRect.Width = clientRect.Width;
                    break;
            }

            // The stacks are arranged after the base arrange has placed the other children.
            this.legendStack.Arrange(legendRect);
            this.titleStack.Arrange(titleRect);
            return finalSize;
        }

        /// <summary>
        /// Updates the legend.
        /// </summary>
        protected virtual void UpdateLegend() {
            // Legend items are regenerated only while ShowLegend is on. Visibility is recomputed
            // in every case.
            if (this.ShowLegend) {
                this.legendElement.ResetVisualItems();
            }
            this.UpdateLegendVisibility();
        }

        /// <summary>
        /// Updates the legend stack based on LegendPosition and ShowLegend values.
        /// </summary>
        protected internal virtual void UpdateLegendVisibility() {
            // The legend is visible only when ShowLegend is true and LegendPosition is not None.
            // Layout is refreshed only when the visibility actually changes.
            ElementVisibility oldVisibility = this.legendElement.Visibility;

            ElementVisibility visibility = ElementVisibility.Collapsed;
            if (this.ShowLegend && this.LegendPosition != RadPosition.None) {
                visibility = ElementVisibility.Visible;
            }

            if (oldVisibility != visibility) {
                this.legendElement.Visibility = visibility;
                this.UpdateLegendLayout();
            }
        }

        private void UpdateLegendLayout() {
            // The legend stack is measured again at the element's size before the rectangles are
            // rebuilt, because GetContentPaintRectangle subtracts the legend stack's desired size.
            this.LegendStack.Measure(this.Size);
            this.UpdateCachedBounds();
            this.Invalidate();
        }
        #endregion

        //Events
        #region Events
        /// <summary>
        /// Occurs before a cell is painted. Can be cancelled.
        /// </summary>
        public event Telerik.WinControls.UI.HeatMap.HeatMapCellPaitingEventHandler CellPainting;
        /// <summary>
        /// Occurs after a cell is painted.
        /// </summary>
        public event Telerik.WinControls.UI.HeatMap.HeatMapCellPaintedEventHandler CellPainted;
        /// <summary>
        /// Occurs before a header is painted. Can be cancelled.
        /// </summary>
        public event Telerik.WinControls.UI.HeatMap.HeatMapHeaderPaintingEventHandler HeaderCellPainting;
        /// <summary>
        /// Occurs after a header is painted.
        /// </summary>
        public event Telerik.WinControls.UI.HeatMap.HeatMapHeaderPaintedEventHandler HeaderCellPainted;
        /// <summary>
        /// Occurs when HoveredCellIndex changes.
        /// </summary>
        public event Telerik.WinControls.UI.HeatMap.HeatMapIndexChangedEventHandler HoveredCellIndexChanged;

        /// <summary>
        /// Occurs when SelectedCellIndex changes. Can be cancelled.
        /// </summary>
        public event Telerik.WinControls.UI.HeatMap.HeatMapIndexChangingEventHandler SelectedCellIndexChanging;
        /// <summary>
        /// Occurs when the SelectedCellIndex has changed.
        /// </summary>
        public event Telerik.WinControls.UI.HeatMap.HeatMapIndexChangedEventHandler SelectedCellIndexChanged;

        /// <summary>
        /// Occurs when the screen tip is about to appear over a cell. Can be cancelled.
        /// </summary>
        public event Telerik.WinControls.UI.HeatMap.HeatMapScreenTipEventHandler ScreenTipShowing;

        /// <summary>
        /// Occurs when the tool tip is about to appear over a cell. Can be cancelled.
        /// </summary>
        public event Telerik.WinControls.UI.HeatMap.HeatMapToolTipEventHandler ToolTipShowing;

        /// <summary>
        /// Once the element is loaded, the legend items and visibility are brought in line with the
        /// current settings.
        /// </summary>
        protected override void OnLoaded() {
            base.OnLoaded();
            this.UpdateLegend();
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e) {
            // Each listed property clears only its own cache entry, so the next getter call reads
            // the new value. Header height and width changes also rebuild the cell rectangles,
            // because UpdateCachedBounds reserves header space from them.
            base.OnPropertyChanged(e);

            // Forwards changes from cache
            if (e.Property == ColumnHeaderHeightProperty) {
                cache.ColumnHeaderHeight = null;
                this.UpdateCachedBounds();
            } else if (e.Property == RowHeaderWidthProperty) {
                cache.RowHeaderWidth = null;
                this.UpdateCachedBounds();
            } else if (e.Property == VisualElement.FontProperty) {
                cache.CellFont = null;
            } else if (e.Property == HeaderCellFontProperty) {
                cache.HeaderCellFont = null;
            } else if (e.Property == HeaderCellBackColorProperty) {
                cache.HeaderCellBackColor = null;
            } else if (e.Property == HeaderCellForeColorProperty) {
                cache.HeaderCellForeColor = null;
            } else if (e.Property == HeaderCellHoverBackColorProperty) {
                cache.HeaderCellHoverBackColor = null;
            } else if (e.Property == HeaderCellHoverForeColorProperty) {
                cache.HeaderCellHoverForeColor = null;
            } else if (e.Property == HeaderCellBorderColorProperty) {
                cache.HeaderCellBorderColor = null;
            } else if (e.Property == HeaderCellBorderWidthProperty) {
                cache.HeaderCellBorderWidth = null;
            } else if (e.Property == HoveredCellBorderColorProperty) {
                cache.HoveredCellBorderColor = null;
            } else if (e.Property == HoveredCellBorderWidthProperty) {
                cache.HoveredCellBorderWidth = null;
            } else if (e.Property == SelectedCellBorderColorProperty) {
                cache.SelectedCellBorderColor = null;
            } else if (e.Property == SelectedCellBorderWidthProperty) {
                cache.SelectedCellBorderWidth = null;
            }
        }

        /// <summary>
        /// New bounds change the content rectangle, so every cell rectangle is recomputed before
        /// the repaint.
        /// </summary>
        protected override void OnBoundsChanged(RadPropertyChangedEventArgs e) {
            base.OnBoundsChanged(e);
            this.UpdateCachedBounds();
            this.Invalidate();
        }

        /// <summary>
        /// Only bounds changes of the title or legend stacks matter, since their sizes are taken
        /// out of the grid area.
        /// </summary>
        private void Stack_RadPropertyChanged(object sender, RadPropertyChangedEventArgs e) {
            if (e.Property == RadElement.BoundsProperty) {
                this.UpdateCachedBounds();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Raises the <see cref="CellPainting"/> event.
        /// </summary>
        protected virtual void OnItemPainting(HeatMapCellPaintingEventArgs args) {
            // Raises CellPainting with the cancellable cell arguments built by PaintCell.
            if (this.CellPainting != null) {
                this.CellPainting(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="CellPainted"/> event.
        /// </summary>
        protected virtual void OnCellPainted(HeatMapCellPaintedEventArgs args) {
            // Raises CellPainted with the final cell rectangle.
            if (this.CellPainted != null) {
                this.CellPainted(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="HeaderCellPainting"/> event.
        /// </summary>
        protected virtual void OnHeaderPainting(HeatMapHeaderCellPaintingEventArgs args) {
            // Raises HeaderCellPainting with the cancellable row or column header arguments.
            if (this.HeaderCellPainting != null) {
                this.HeaderCellPainting(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="HeaderCellPainted"/> event.
        /// </summary>
        protected virtual void OnHeaderPainted(HeatMapHeaderCellPaintedEventArgs args) {
            // Raises HeaderCellPainted after a header has been drawn.
            if (this.HeaderCellPainted != null) {
                this.HeaderCellPainted(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="HoveredCellIndexChanged"/> event.
        /// </summary>
        protected virtual void OnHoveredCellIndexChanged(HeatMapIndexChangedEventArgs args) {
            // Raises HoveredCellIndexChanged with the previous and new hovered index.
            if (this.HoveredCellIndexChanged != null) {
                this.HoveredCellIndexChanged(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="SelectedCellIndexChanging"/> event.
        /// </summary>
        protected virtual void OnSelectedCellIndexChanging(HeatMapIndexChangingEventArgs args) {
            // Raises SelectedCellIndexChanging. If a handler sets Cancel, the SelectedCellIndex
            // setter keeps the old selection.
            if (this.SelectedCellIndexChanging != null) {
                this.SelectedCellIndexChanging(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="SelectedCellIndexChanged"/> event.
        /// </summary>
        protected virtual void OnSelectedCellIndexChanged(HeatMapIndexChangedEventArgs args) {
            // Raises SelectedCellIndexChanged after the new selection has been stored.
            if (this.SelectedCellIndexChanged != null) {
                this.SelectedCellIndexChanged(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="ScreenTipShowing"/> event.
        /// </summary>
        protected virtual void OnScreenTipShowing(HeatMapScreenTipEventArgs args) {
            // Raises ScreenTipShowing. Handlers may edit the screen tip, move it or cancel it.
            if (this.ScreenTipShowing != null) {
                this.ScreenTipShowing(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="ToolTipShowing"/> event.
        /// </summary>
        protected virtual void OnToolTipShowing(HeatMapToolTipEventArgs args) {
            // Raises ToolTipShowing. Handlers may change the text, location or duration, or cancel
            // the tip.
            if (this.ToolTipShowing != null) {
                this.ToolTipShowing(this, args);
            }
        }
        #endregion

        /// <summary>
        /// Internal class holding cached Heat map values
        /// </summary>
        private class HeatMapValuesCache {
            /// <summary>
            /// Starts with every entry null, so each property is read from the property system the
            /// first time it is used.
            /// </summary>
            public HeatMapValuesCache() {
                this.Clear();
            }

            #region Properties
            /// <summary>
            /// A null entry means "not read yet". The public getters fill it in from the registered
            /// property on first access.
            /// </summary>
            public int? RowHeaderWidth { get; set; }

            public int? ColumnHeaderHeight { get; set; }

            public Font HeaderCellFont { get; set; }

            public Color? HeaderCellBorderColor { get; set; }

            public int? HeaderCellBorderWidth { get; set; }

            public Color? HeaderCellBackColor { get; set; }

            public Color? HeaderCellForeColor { get; set; }

            public Color? HeaderCellHoverBackColor { get; set; }

            public Color? HeaderCellHoverForeColor { get; set; }

            public Font CellFont { get; set; }

            public Color? HoveredCellBorderColor { get; set; }

            public int? HoveredCellBorderWidth { get; set; }

            public Color? SelectedCellBorderColor { get; set; }

            public int? SelectedCellBorderWidth { get; set; }
            #endregion

            /// <summary>
            /// Resets every cached entry. AddStylePropertySetting calls this, so the next getter
            /// call for each value reads fresh.
            /// </summary>
            public void Clear() {
                this.RowHeaderWidth = null;
                this.ColumnHeaderHeight = null;
                this.HeaderCellFont = null;
                this.HeaderCellBorderColor = null;
                this.HeaderCellBorderWidth = null;
                this.HeaderCellBackColor = null;
                this.HeaderCellForeColor = null;
                this.HeaderCellHoverBackColor = null;
                this.HeaderCellHoverForeColor = null;
                this.CellFont = null;
                this.HoveredCellBorderColor = null;
                this.HoveredCellBorderWidth = null;
                this.SelectedCellBorderColor = null;
                this.SelectedCellBorderWidth = null;
            }
        }
    }
}
