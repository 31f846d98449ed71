/*
 * Defines a Windows Forms heat map control that is a thin shell around one RadHeatMapElement. The
 * control builds that element while its child items are created and keeps it in a single field.
 * Nearly every property, method and event then passes straight through to the element, so data,
 * legend, headers, colors, selection, tooltips and painting all live on the element, and the
 * control only exposes them to code and the designer. Designer persistence comes from DefaultValue
 * attributes and from private ShouldSerialize/Reset pairs that ask the element whether a value
 * differs from its default. Every forwarding accessor dereferences the element, so none of them
 * may run before CreateChildItems has assigned it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Telerik.WinControls.Design;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// These attributes put the control in the designer toolbox under data controls and attach its
    /// designer by name. They also make CellPainting the event whose handler is generated on
    /// double-click, and Definition the property selected first in the property grid.
    /// </summary>
    [TelerikToolboxCategory("Data Controls")]
    [ToolboxItem(true)]
    [Description("A data visualization control that represents values in a tabular display.")]
    [Designer(DesignerConsts.RadHeatMapDesignerString)]
    [DefaultEvent("CellPainting")]
    [DefaultProperty("Definition")]
    public class RadHeatMap : RadControl
    {
        /// <summary>
        /// This is the only element the control hosts, and it is assigned only in CreateChildItems.
        /// Until then it is null, and any property, method or event accessor below would throw a
        /// NullReferenceException when it reaches through HeatMapElement.
        /// </summary>
        private RadHeatMapElement heatMapElement;

        /// <summary>
        ///     Initializes a new instance of the RadHeatMap class.
        /// </summary>
        public RadHeatMap()
        {
        }

        /// <summary>
        /// The base items are created first, then the heat map element comes from the overridable
        /// factory. The element is stored in the field before it is added to the parent's children,
        /// so the field and the tree refer to the same instance.
        /// </summary>
        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            this.heatMapElement = this.CreateHeatMapElement();
            parent.Children.Add(this.heatMapElement);
        }

        /// <summary>
        /// This is the factory hook for the hosted element. A derived control can override it to
        /// return a subclass of RadHeatMapElement, which then receives every forwarded property,
        /// method and event. A null result would leave the field null and make every forwarding
        /// accessor throw.
        /// </summary>
        protected virtual RadHeatMapElement CreateHeatMapElement()
        {
            return new RadHeatMapElement();
        }

        /// <summary>
        /// This exposes the hosted element for code that needs members the control does not
        /// forward. It is hidden from the property grid and never written by the designer, so the
        /// element's settings reach generated code only through the control's forwarding
        /// properties.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadHeatMapElement HeatMapElement
        {
            get
            {
                return this.heatMapElement;
            }
        }

        #region Properties

        /// <summary>
        /// A newly created control with no explicit size gets 250 by 250 pixels.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(250, 250);
            }
        }

        /// <summary>
        /// Visible serialization makes the designer emit an assignment of the definition object
        /// itself. With the null default, a control with no definition writes nothing for this
        /// property.
        /// </summary>
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Telerik.WinControls.UI.HeatMap.HeatMapDefinition Definition
        {
            get
            {
                return this.HeatMapElement.Definition;
            }
            set
            {
                this.HeatMapElement.Definition = value;
            }
        }

        /// <summary>
        /// The DefaultValue attributes here and below only tell the designer which value to skip
        /// when writing code; they do not set the element's initial value. Each one must match the
        /// element's actual default, or the designer writes a redundant assignment or omits a
        /// needed one.
        /// </summary>
        [DefaultValue(HeatMap.RowHeadersPosition.Left)]
        public HeatMap.RowHeadersPosition RowHeadersPosition
        {
            get
            {
                return this.HeatMapElement.RowHeadersPosition;
            }
            set
            {
                this.HeatMapElement.RowHeadersPosition = value;
            }
        }

        /// <summary>
        /// The column header position is forwarded the same way as the row header position; the two
        /// are independent enums from the HeatMap namespace.
        /// </summary>
        [DefaultValue(HeatMap.ColumnHeadersPosition.Top)]
        public HeatMap.ColumnHeadersPosition ColumnHeadersPosition
        {
            get
            {
                return this.HeatMapElement.ColumnHeadersPosition;
            }
            set
            {
                this.HeatMapElement.ColumnHeadersPosition = value;
            }
        }

        /// <summary>
        /// The legend settings all forward straight to the element, and the control keeps no copy.
        /// Reading a value back therefore reflects the element's current state, including changes
        /// made directly through HeatMapElement or LegendElement.
        /// </summary>
        [Description("Gets or sets a value indicating whether legend is shown.")]
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool ShowLegend
        {
            get
            {
                return this.HeatMapElement.ShowLegend;
            }
            set
            {
                this.HeatMapElement.ShowLegend = value;
            }
        }

        /// <summary>
        /// This is forwarded without interpretation; how automatic legend items interact with the
        /// Definition is decided by the element.
        /// </summary>
        [Description("Gets or sets a value indicating whether to generate legend items automatically.")]     
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool AutoGenerateLegendItems
        {
            get
            {
                return this.HeatMapElement.AutoGenerateLegendItems;
            }
            set
            {
                this.HeatMapElement.AutoGenerateLegendItems = value;
            }
        }

        /// <summary>
        /// RadPosition.Bottom is the value the designer skips; any other position is written to
        /// generated code.
        /// </summary>
        [Description("Gets or sets the position of the legend element in the control layout rectangle.")]
        [DefaultValue(RadPosition.Bottom)]
        [Category("Behavior")]
        public RadPosition LegendPosition
        {
            get
            {
                return this.HeatMapElement.LegendPosition;
            }
            set
            {
                this.HeatMapElement.LegendPosition = value;
            }
        }

        [Description("Gets or sets the alignment of the legend element relative to the control layout rectangle.")]
        [DefaultValue(HeatMap.LegendAlignment.Near)]
        [Category("Behavior")]
        public HeatMap.LegendAlignment LegendAlignment
        {
            get
            {
                return this.HeatMapElement.LegendAlignment;
            }
            set
            {
                this.HeatMapElement.LegendAlignment = value;
            }
        }

        /// <summary>
        /// LegendOrientation uses the Windows Forms Orientation enum, and Horizontal is the value
        /// left out of generated code.
        /// </summary>
        [DefaultValue(Orientation.Horizontal)]
        public Orientation LegendOrientation
        {
            get
            {
                return this.HeatMapElement.LegendOrientation;
            }
            set
            {
                this.HeatMapElement.LegendOrientation = value;
            }
        }

        /// <summary>
        /// With an empty-string DefaultValue, a title of "" is not serialized. Any other text,
        /// including a single space, is written to generated code.
        /// </summary>
        [Description("Gets or sets the legend title.")]
        [DefaultValue("")]
        [Category("Behavior")]
        public string LegendTitle
        {
            get
            {
                return this.HeatMapElement.LegendTitle;
            }
            set
            {
                this.HeatMapElement.LegendTitle = value;
            }
        }

        /// <summary>
        /// The format string is passed to the element unchanged and is not checked here; an empty
        /// string is the default and is not serialized.
        /// </summary>
        [Description("Gets or sets the number format of legend items values.")]
        [DefaultValue("")]
        [Category("Behavior")]
        public string LegendValueFormat
        {
            get
            {
                return this.HeatMapElement.LegendValueFormat;
            }
            set
            {
                this.HeatMapElement.LegendValueFormat = value;
            }
        }

        /// <summary>
        /// This is read-only and hidden from the grid and from serialization. It returns the
        /// element's legend element directly, so changes made to it bypass the forwarding
        /// properties above.
        /// </summary>
        [Description("Gets the legend element.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HeatMap.HeatMapLegendElement LegendElement
        {
            get
            {
                return this.HeatMapElement.LegendElement;
            }
        }

        /// <summary>
        /// Selection and hot tracking are both enabled unless set to false; the control only relays
        /// the flags.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowSelection
        {
            get
            {
                return this.HeatMapElement.AllowSelection;
            }
            set
            {
                this.HeatMapElement.AllowSelection = value;
            }
        }

        [DefaultValue(true)]
        public bool AllowHotTracking
        {
            get
            {
                return this.HeatMapElement.AllowHotTracking;
            }
            set
            {
                this.HeatMapElement.AllowHotTracking = value;
            }
        }

        /// <summary>
        /// This is read-only and hidden from the designer; the element owns the hovered index and
        /// this getter just reports it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HeatMap.CellIndex HoveredCellIndex
        {
            get
            {
                return this.HeatMapElement.HoveredCellIndex;
            }
        }

        /// <summary>
        /// This can be set from code only, because the designer neither shows nor persists it. Any
        /// assignment goes straight to the element, so the index-changing and index-changed events
        /// exposed below are raised, if at all, by the element.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HeatMap.CellIndex SelectedCellIndex
        {
            get
            {
                return this.HeatMapElement.SelectedCellIndex;
            }
            set
            {
                this.HeatMapElement.SelectedCellIndex = value;
            }
        }

        /// <summary>
        /// This is read-only and hidden from the designer; it returns whatever data item the
        /// element associates with the current selection.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HeatMapDataItem SelectedDataItem
        {
            get
            {
                return this.HeatMapElement.SelectedDataItem;
            }
        } 
        #endregion

        #region Proxy Properties

        /// <summary>
        /// This maps to the element's Font rather than the control's own Font. It has no
        /// DefaultValue, so ShouldSerializeCellFont decides whether the designer writes it and
        /// ResetCellFont restores it.
        /// </summary>
        [Description("The font used for cells. Font - ex. of the text of an element. The property is inheritable through the element tree.")]
        [Category("Appearance")]
        public Font CellFont
        {
            get
            {
                return this.HeatMapElement.Font;
            }
            set
            {
                this.HeatMapElement.Font = value;
            }
        }

        /// <summary>
        /// The header font is a separate RadProperty on the element. Its serialization is decided
        /// by ShouldSerializeHeaderCellFont and ResetHeaderCellFont instead of a DefaultValue
        /// attribute.
        /// </summary>
        public Font HeaderCellFont
        {
            get
            {
                return this.HeatMapElement.HeaderCellFont;
            }
            set
            {
                this.HeatMapElement.HeaderCellFont = value;
            }
        }

        /// <summary>
        /// This is forwarded unchanged, and an empty string is the value the designer leaves out.
        /// </summary>
        [DefaultValue("")]
        public string DescriptionContent
        {
            get
            {
                return this.HeatMapElement.DescriptionContent;
            }
            set
            {
                this.HeatMapElement.DescriptionContent = value;
            }
        }

        /// <summary>
        /// No range check happens here, so zero or negative heights reach the element as given.
        /// Persistence is governed by ShouldSerializeColumnHeaderHeight.
        /// </summary>
        public int ColumnHeaderHeight
        {
            get
            {
                return this.HeatMapElement.ColumnHeaderHeight;
            }
            set
            {
                this.HeatMapElement.ColumnHeaderHeight = value;
            }
        }

        /// <summary>
        /// Like the column header height, the row header width is forwarded without validation and
        /// serialized through its ShouldSerialize/Reset pair.
        /// </summary>
        public int RowHeaderWidth
        {
            get
            {
                return this.HeatMapElement.RowHeaderWidth;
            }
            set
            {
                this.HeatMapElement.RowHeaderWidth = value;
            }
        }

        /// <summary>
        /// The header color and border properties carry no DefaultValue attribute. Each property's
        /// private ShouldSerialize/Reset pair below decides persistence by checking the element's
        /// RadProperty.
        /// </summary>
        public Color HeaderCellBackColor
        {
            get
            {
                return this.HeatMapElement.HeaderCellBackColor;
            }
            set
            {
                this.HeatMapElement.HeaderCellBackColor = value;
            }
        }

        public Color HeaderCellForeColor
        {
            get
            {
                return this.HeatMapElement.HeaderCellForeColor;
            }
            set
            {
                this.HeatMapElement.HeaderCellForeColor = value;
            }
        }

        public Color HeaderCellHoverBackColor
        {
            get
            {
                return this.HeatMapElement.HeaderCellHoverBackColor;
            }
            set
            {
                this.HeatMapElement.HeaderCellHoverBackColor = value;
            }
        }

        public Color HeaderCellHoverForeColor
        {
            get
            {
                return this.HeatMapElement.HeaderCellHoverForeColor;
            }
            set
            {
                this.HeatMapElement.HeaderCellHoverForeColor = value;
            }
        }

        public Color HeaderCellBorderColor
        {
            get
            {
                return this.HeatMapElement.HeaderCellBorderColor;
            }
            set
            {
                this.HeatMapElement.HeaderCellBorderColor = value;
            }
        }

        /// <summary>
        /// The width is an int passed through without clamping; the border color and width each
        /// have their own serialization pair.
        /// </summary>
        public int HeaderCellBorderWidth
        {
            get
            {
                return this.HeatMapElement.HeaderCellBorderWidth;
            }
            set
            {
                this.HeatMapElement.HeaderCellBorderWidth = value;
            }
        }

        /// <summary>
        /// The hovered and selected border settings follow the same forwarding pattern as the
        /// header borders, each with its own RadProperty-based serialization pair.
        /// </summary>
        public Color HoveredCellBorderColor
        {
            get
            {
                return this.HeatMapElement.HoveredCellBorderColor;
            }
            set
            {
                this.HeatMapElement.HoveredCellBorderColor = value;
            }
        }
        
        public int HoveredCellBorderWidth
        {
            get
            {
                return this.HeatMapElement.HoveredCellBorderWidth;
            }
            set
            {
                this.HeatMapElement.HoveredCellBorderWidth = value;
            }
        }

        /// <summary>
        /// The selected-cell border color and width are independent of the hovered-cell ones;
        /// setting one pair does not change the other.
        /// </summary>
        public Color SelectedCellBorderColor
        {
            get
            {
                return this.HeatMapElement.SelectedCellBorderColor;
            }
            set
            {
                this.HeatMapElement.SelectedCellBorderColor = value;
            }
        }

        public int SelectedCellBorderWidth
        {
            get
            {
                return this.HeatMapElement.SelectedCellBorderWidth;
            }
            set
            {
                this.HeatMapElement.SelectedCellBorderWidth = value;
            }
        }
        
        /// <summary>
        /// Wrapping for data cells and for header cells are separate flags, and both are off by
        /// default.
        /// </summary>
        [DefaultValue(false)]
        public bool WrapCellText
        {
            get
            {
                return this.HeatMapElement.WrapCellText;
            }
            set
            {
                this.HeatMapElement.WrapCellText = value;
            }
        }

        [DefaultValue(false)]
        public bool WrapHeaderCellText
        {
            get
            {
                return this.HeatMapElement.WrapHeaderCellText;
            }
            set
            {
                this.HeatMapElement.WrapHeaderCellText = value;
            }
        }

        /// <summary>
        /// Data cells default to MiddleCenter while header cells default to MiddleLeft, so setting
        /// one alignment leaves the other at its own default.
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment CellTextAlignment
        {
            get
            {
                return this.HeatMapElement.CellTextAlignment;
            }
            set
            {
                this.HeatMapElement.CellTextAlignment = value;
            }
        }

        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment HeaderCellTextAlignment
        {
            get
            {
                return this.HeatMapElement.HeaderCellTextAlignment;
            }
            set
            {
                this.HeatMapElement.HeaderCellTextAlignment = value;
            }
        }

        /// <summary>
        /// The heat map title is distinct from the control's Text, which is hidden below; only this
        /// property reaches the element.
        /// </summary>
        [Description("Gets or sets the heat map title.")]
        [DefaultValue("")]
        [Category("Behavior")]
        public string Title
        {
            get
            {
                return this.HeatMapElement.Title;
            }
            set
            {
                this.HeatMapElement.Title = value;
            }
        }

        /// <summary>
        /// ScreenTip is the designer-skipped value; the chosen mode is just relayed to the element.
        /// </summary>
        [DefaultValue(HeatMap.ToolTipDisplayMode.ScreenTip)]
        public HeatMap.ToolTipDisplayMode ToolTipDisplayMode
        {
            get
            {
                return this.HeatMapElement.ToolTipDisplayMode;
            }
            set
            {
                this.HeatMapElement.ToolTipDisplayMode = value;
            }
        }

        /// <summary>
        /// This is still listed in the property grid because it lacks Browsable(false), but it is
        /// never written to generated code. A tooltip assigned at design time is therefore not
        /// persisted.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadToolTip ToolTip
        {
            get
            {
                return this.HeatMapElement.ToolTip;
            }
            set
            {
                this.HeatMapElement.ToolTip = value;
            }
        }

        /// <summary>
        /// This is virtual so a derived control can supply a different screen tip element. Like
        /// ToolTip, it is excluded from generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual RadOffice2007ScreenTipElement ScreenTipElement
        {
            get
            {
                return this.HeatMapElement.ScreenTipElement;
            }
            set
            {
                this.HeatMapElement.ScreenTipElement = value;
            }
        }

        /// <summary>
        /// Cell text is hidden by default; the empty-cell text and format strings below apply only
        /// to what the element renders.
        /// </summary>
        [DefaultValue(false)]
        public bool DisplayCellText
        {
            get
            {
                return this.HeatMapElement.DisplayCellText;
            }
            set
            {
                this.HeatMapElement.DisplayCellText = value;
            }
        }

        /// <summary>
        /// The "No data" DefaultValue must equal the element's initial text for the designer to
        /// skip it. If one changes without the other, the text is written on every save.
        /// </summary>
        [DefaultValue("No data")]
        public string EmptyCellText
        {
            get
            {
                return this.HeatMapElement.EmptyCellText;
            }
            set
            {
                this.HeatMapElement.EmptyCellText = value;
            }
        }

        /// <summary>
        /// The cell, column header and row header format strings are independent. Each is passed
        /// through unchanged, with an empty string as its default.
        /// </summary>
        [DefaultValue("")]
        public string CellTextFormat
        {
            get
            {
                return this.HeatMapElement.CellTextFormat;
            }
            set
            {
                this.HeatMapElement.CellTextFormat = value;
            }
        }

        [DefaultValue("")]
        public string ColumnHeaderTextFormat
        {
            get
            {
                return this.HeatMapElement.ColumnHeaderTextFormat;
            }
            set
            {
                this.HeatMapElement.ColumnHeaderTextFormat = value;
            }
        }

        [DefaultValue("")]
        public string RowHeaderTextFormat
        {
            get
            {
                return this.HeatMapElement.RowHeaderTextFormat;
            }
            set
            {
                this.HeatMapElement.RowHeaderTextFormat = value;
            }
        }

        #endregion

        #region Overridden properties

        /// <summary>
        /// Text is hidden from the property grid, IntelliSense and serialization, but it still
        /// reads and writes the base Text unchanged.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// The getter always reports false, so the control never sizes itself to its content. Its
        /// size comes from DefaultSize or from bounds set by layout or code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool AutoSize
        {
            get
            {
                return false;
            }
            // The setter discards the value without changing any state, so designer code or
            // callers that set AutoSize have no effect.
            set
            {
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// This asks the element to recompute its cached bounds; the control itself holds no cached
        /// geometry.
        /// </summary>
        public void UpdateCachedBounds()
        {
            this.HeatMapElement.UpdateCachedBounds();
        }

        #endregion

        #region Shouldserialize / Reset

        /// <summary>
        /// The designer finds these private methods through the ShouldSerialize/Reset naming
        /// convention. CellFont checks the generic VisualElement.FontProperty on the element, not
        /// on the control, so the control's own Font does not affect whether CellFont is written.
        /// </summary>
        private bool ShouldSerializeCellFont()
        {
            return this.ShouldSerializeProperty(VisualElement.FontProperty, this.HeatMapElement);
        }

        /// <summary>
        /// This resets the element's Font RadProperty; after the reset, ShouldSerializeCellFont no
        /// longer reports a value to write.
        /// </summary>
        private void ResetCellFont()
        {
            this.ResetProperty(VisualElement.FontProperty, this.HeatMapElement);
        }

        /// <summary>
        /// The header font uses the element's own HeaderCellFontProperty, so it is persisted and
        /// reset independently of CellFont.
        /// </summary>
        private bool ShouldSerializeHeaderCellFont()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.HeaderCellFontProperty, this.HeatMapElement);
        }

        private void ResetHeaderCellFont()
        {
            this.ResetProperty(RadHeatMapElement.HeaderCellFontProperty, this.HeatMapElement);
        }

        /// <summary>
        /// Each remaining pair has the same shape. ShouldSerialize asks ShouldSerializeProperty
        /// about one RadProperty with the element as owner, and Reset calls ResetProperty on the
        /// same pair, because the value is stored on the element, not the control.
        /// </summary>
        private bool ShouldSerializeColumnHeaderHeight()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.ColumnHeaderHeightProperty, this.HeatMapElement);
        }

        private void ResetColumnHeaderHeight()
        {
            this.ResetProperty(RadHeatMapElement.ColumnHeaderHeightProperty, this.HeatMapElement);
        }

        private bool ShouldSerializeRowHeaderWidth()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.RowHeaderWidthProperty, this.HeatMapElement);
        }

        private void ResetRowHeaderWidth()
        {
            this.ResetProperty(RadHeatMapElement.RowHeaderWidthProperty, this.HeatMapElement);
        }

        /// <summary>
        /// The four header color pairs map one to one onto the element's header color
        /// RadProperties; a mismatched property would persist or reset the wrong color.
        /// </summary>
        private bool ShouldSerializeHeaderCellBackColor()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.HeaderCellBackColorProperty, this.HeatMapElement);
        }

        private void ResetHeaderCellBackColor()
        {
            this.ResetProperty(RadHeatMapElement.HeaderCellBackColorProperty, this.HeatMapElement);
        }

        private bool ShouldSerializeHeaderCellForeColor()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.HeaderCellForeColorProperty, this.HeatMapElement);
        }

        private void ResetHeaderCellForeColor()
        {
            this.ResetProperty(RadHeatMapElement.HeaderCellForeColorProperty, this.HeatMapElement);
        }

        private bool ShouldSerializeHeaderCellHoverBackColor()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.HeaderCellHoverBackColorProperty, this.HeatMapElement);
        }

        private void ResetHeaderCellHoverBackColor()
        {
            this.ResetProperty(RadHeatMapElement.HeaderCellHoverBackColorProperty, this.HeatMapElement);
        }

        private bool ShouldSerializeHeaderCellHoverForeColor()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.HeaderCellHoverForeColorProperty, this.HeatMapElement);
        }

        private void ResetHeaderCellHoverForeColor()
        {
            this.ResetProperty(RadHeatMapElement.HeaderCellHoverForeColorProperty, this.HeatMapElement);
        }

        /// <summary>
        /// The border width pair appears before the border color pair, but the order is irrelevant
        /// because the designer matches these methods by name.
        /// </summary>
        private bool ShouldSerializeHeaderCellBorderWidth()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.HeaderCellBorderWidthProperty, this.HeatMapElement);
        }

        private void ResetHeaderCellBorderWidth()
        {
            this.ResetProperty(RadHeatMapElement.HeaderCellBorderWidthProperty, this.HeatMapElement);
        }

        private bool ShouldSerializeHeaderCellBorderColor()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.HeaderCellBorderColorProperty, this.HeatMapElement);
        }

        private void ResetHeaderCellBorderColor()
        {
            this.ResetProperty(RadHeatMapElement.HeaderCellBorderColorProperty, this.HeatMapElement);
        }

        /// <summary>
        /// The hovered-cell border pairs use the element's hovered RadProperties and are
        /// independent of the selected-cell pairs that follow.
        /// </summary>
        private bool ShouldSerializeHoveredCellBorderColor()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.HoveredCellBorderColorProperty, this.HeatMapElement);
        }

        private void ResetHoveredCellBorderColor()
        {
            this.ResetProperty(RadHeatMapElement.HoveredCellBorderColorProperty, this.HeatMapElement);
        }

        private bool ShouldSerializeHoveredCellBorderWidth()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.HoveredCellBorderWidthProperty, this.HeatMapElement);
        }

        private void ResetHoveredCellBorderWidth()
        {
            this.ResetProperty(RadHeatMapElement.HoveredCellBorderWidthProperty, this.HeatMapElement);
        }

        private bool ShouldSerializeSelectedCellBorderColor()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.SelectedCellBorderColorProperty, this.HeatMapElement);
        }

        private void ResetSelectedCellBorderColor()
        {
            this.ResetProperty(RadHeatMapElement.SelectedCellBorderColorProperty, this.HeatMapElement);
        }

        private bool ShouldSerializeSelectedCellBorderWidth()
        {
            return this.ShouldSerializeProperty(RadHeatMapElement.SelectedCellBorderWidthProperty, this.HeatMapElement);
        }

        private void ResetSelectedCellBorderWidth()
        {
            this.ResetProperty(RadHeatMapElement.SelectedCellBorderWidthProperty, this.HeatMapElement);
        }

        #endregion

        #region Events       

        /// <summary>
        /// The custom add and remove accessors store handlers on the element, so the control has no
        /// backing delegate. A handler is detached only when the same delegate instance is removed,
        /// and subscribing before the element exists throws.
        /// </summary>
        public event HeatMap.HeatMapCellPaitingEventHandler CellPainting
        {
            add
            {
                this.HeatMapElement.CellPainting += value;
            }
            remove
            {
                this.HeatMapElement.CellPainting -= value;
            }
        }

        /// <summary>
        /// The painted counterpart is forwarded in the same way, so handlers for both painting
        /// events live on the element.
        /// </summary>
        public event HeatMap.HeatMapCellPaintedEventHandler CellPainted
        {
            add
            {
                this.HeatMapElement.CellPainted += value;
            }
            remove
            {
                this.HeatMapElement.CellPainted -= value;
            }
        }

        /// <summary>
        /// The header painting events are forwarded separately from the cell painting events;
        /// subscribing to one does not subscribe to the other.
        /// </summary>
        public event HeatMap.HeatMapHeaderPaintingEventHandler HeaderCellPainting
        {
            add
            {
                this.HeatMapElement.HeaderCellPainting += value;
            }
            remove
            {
                this.HeatMapElement.HeaderCellPainting -= value;
            }
        }

        public event HeatMap.HeatMapHeaderPaintedEventHandler HeaderCellPainted
        {
            add
            {
                this.HeatMapElement.HeaderCellPainted += value;
            }
            remove
            {
                this.HeatMapElement.HeaderCellPainted -= value;
            }
        }
       
        /// <summary>
        /// Hover changes are reported only through the element's event; the control adds no hover
        /// tracking of its own.
        /// </summary>
        public event HeatMap.HeatMapIndexChangedEventHandler HoveredCellIndexChanged
        {
            add
            {
                this.HeatMapElement.HoveredCellIndexChanged += value;
            }
            remove
            {
                this.HeatMapElement.HoveredCellIndexChanged -= value;
            }
        }

        /// <summary>
        /// The changing and changed selection events are both forwarded; any cancellation or
        /// ordering between them is handled by the element.
        /// </summary>
        public event HeatMap.HeatMapIndexChangingEventHandler SelectedCellIndexChanging
        {
            add
            {
                this.HeatMapElement.SelectedCellIndexChanging += value;
            }
            remove
            {
                this.HeatMapElement.SelectedCellIndexChanging -= value;
            }
        }

        public event HeatMap.HeatMapIndexChangedEventHandler SelectedCellIndexChanged
        {
            add
            {
                this.HeatMapElement.SelectedCellIndexChanged += value;
            }
            remove
            {
                this.HeatMapElement.SelectedCellIndexChanged -= value;
            }
        }

        /// <summary>
        /// The screen tip and tooltip events of the heat map go to the element, while the base
        /// control's ToolTipTextNeeded and ScreenTipNeeded below stay on the base.
        /// </summary>
        public event HeatMap.HeatMapScreenTipEventHandler ScreenTipShowing
        {
            add
            {
                this.HeatMapElement.ScreenTipShowing += value;
            }
            remove
            {
                this.HeatMapElement.ScreenTipShowing -= value;
            }
        }

        public event HeatMap.HeatMapToolTipEventHandler ToolTipShowing
        {
            add
            {
                this.HeatMapElement.ToolTipShowing += value;
            }
            remove
            {
                this.HeatMapElement.ToolTipShowing -= value;
            }
        }

        /// <summary>
        /// This is hidden from the designer, property grid and IntelliSense but still works:
        /// handlers are added to and removed from the base control's event unchanged.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override event ToolTipTextNeededEventHandler ToolTipTextNeeded
        {
            add
            {
                base.ToolTipTextNeeded += value;
            }
            remove
            {
                base.ToolTipTextNeeded -= value;
            }
        }

        /// <summary>
        /// Like ToolTipTextNeeded, this is hidden yet still routed to the base event; code that
        /// needs heat map screen tips subscribes to ScreenTipShowing instead.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override event ScreenTipNeededEventHandler ScreenTipNeeded
        {
            add
            {
                base.ScreenTipNeeded += value;
            }
            remove
            {
                base.ScreenTipNeeded -= value;
            }
        }

        #endregion
    }
}
