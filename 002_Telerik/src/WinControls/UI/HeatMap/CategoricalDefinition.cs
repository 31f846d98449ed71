/*
 * Configures a heat map that groups cells into rows and columns by two category members and colors
 * each cell by a value member. Setting RowGroupMember, ColumnGroupMember or ValueMember passes the
 * name on to a private CategoricalSource. That source is fed the definition's Items and reports
 * Reset and ValueChanged back to it. GetColor reads a cell's value from the source and turns it
 * into a color through the current Colorizer, caching the result in a row-by-column array. The
 * cache is dropped when the source resets, when the colorizer is replaced or changes, or when a
 * value changes in relative mode, and each drop is followed by RaiseReset so views repaint.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;

using Telerik.WinControls.Drawing;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// Defines the whole configuration of a system that visualizes data according to its values.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class CategoricalDefinition : HeatMapDefinition
    {
        #region Fields

        /// <summary>
        /// Holds the value for the RowGroupMember property.
        /// </summary>
        private string rowGroupMember;

        /// <summary>
        /// Holds the value for the ColumnGroupMember property.
        /// </summary>
        private string columnGroupMember;

        /// <summary>
        /// Holds the value for the ValueMember property.
        /// </summary>
        private string valueMember;

        /// <summary>
        /// Holds the value for the Colorizer property.
        /// </summary>
        private HeatMapColorizer colorizer;

        /// <summary>
        /// Determines whether the colors are cached after calculation.
        /// </summary>
        private readonly bool isCachingColorsEnabled;

        /// <summary>
        /// Holds the cached colors.
        /// </summary>
        private int?[,] cachedColors;

        /// <summary>
        /// Does the grouping and value lookup for this definition; it is created once in the
        /// constructor and subscribed to for the object's whole lifetime. Every header, count and
        /// value this definition reports comes from it.
        /// </summary>
        private CategoricalSource source;

        #endregion

        /// <summary>
        /// Leaves all three member names as empty strings and wires the source to Items. It then
        /// finishes through the Colorizer setter, which subscribes to the new colorizer's
        /// ColorizerChanged, clears the cache and raises a reset.
        /// </summary>
        public CategoricalDefinition()
        {
            this.rowGroupMember = string.Empty;
            this.columnGroupMember = string.Empty;
            this.valueMember = string.Empty;

            this.isCachingColorsEnabled = true;

            this.source = new CategoricalSource();
            this.source.Reset += this.Source_Reset;
            this.source.ValueChanged += this.Source_ValueChanged;
            // The source's events are subscribed before ItemsSource is assigned, so any Reset or
            // ValueChanged the source raises during this assignment already reaches the handlers
            // below.
            this.source.ItemsSource = this.Items;

            HeatMapGradientColorizer gradientColorizer = new HeatMapGradientColorizer();
            // IsAbsolute false makes GetColor map each value between the source's Minimum and
            // Maximum, instead of passing the raw value to GetColorInAbsoluteValues; the two stops
            // sit at the ends of that 0 to 1 range.
            gradientColorizer.IsAbsolute = false;
            gradientColorizer.GradientStops.Add(new GradientStop(System.Drawing.Color.FromArgb(255, 196, 92), 0.0F));
            gradientColorizer.GradientStops.Add(new GradientStop(System.Drawing.Color.FromArgb(237, 69, 6), 1.0F));

            this.Colorizer = gradientColorizer;
        }

        [Description("Gets or sets the name of the property which determines the row-category of a cell.")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public string RowGroupMember
        {
            get { return this.rowGroupMember; }
            set
            {
                // Assigning an equal name returns early, so the source is not touched and no
                // refresh follows; the other two member setters behave the same way.
                if (this.rowGroupMember == value)
                {
                    return;
                }

                this.rowGroupMember = value;
                this.RowGroupMemberPropertyChanged();
            }
        }

        [Description("Gets or sets the name of the property which determines the column-category of a cell.")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public string ColumnGroupMember
        {
            get { return this.columnGroupMember; }
            set
            {
                if (this.columnGroupMember == value)
                {
                    return;
                }

                this.columnGroupMember = value;
                this.ColumnGroupMemberPropertyChanged();
            }
        }

        [Description("Gets or sets the name of the property which determines the value of a cell.")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public string ValueMember
        {
            get { return this.valueMember; }
            set
            {
                if (this.valueMember == value)
                {
                    return;
                }

                this.valueMember = value;
                this.ValueMemberPropertyChanged();
            }
        }

        [Description("Gets or sets the Colorizer which should generate a color according to the value of a cell.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HeatMapColorizer Colorizer
        {
            get { return this.colorizer; }
            set
            {
                // Reassigning the same colorizer instance is ignored. A different one, null
                // included, goes to OnColorizerChanged together with the previous one so the old
                // event subscription can be removed.
                if (this.colorizer == value)
                {
                    return;
                }

                var oldColorizer = this.colorizer;
                this.colorizer = value;
                this.OnColorizerChanged(oldColorizer);
            }
        }

        protected internal override IHeatMapSource Source
        {
            // the CategoricalSource acts as the ITableSource
            get { return this.source; }
        }

        public override object GetRowHeader(int index)
        {
            return this.source.GetRowCategory(index);
        }

        public override object GetColumnHeader(int index)
        {
            return this.source.GetColumnCategory(index);
        }

        #region Data Retrieval

        /// <summary>
        /// The index is not used: every row header comes from the single RowGroupMember, so all
        /// rows report the same name, and the column and value variants below work the same way.
        /// </summary>
        internal override string GetRowHeaderName(int index)
        {
            return this.RowGroupMember;
        }

        internal override string GetColumnHeaderName(int index)
        {
            return this.ColumnGroupMember;
        }

        internal override string GetValueMemberName(CellIndex index)
        {
            return this.ValueMember;
        }

        /// <summary>
        /// A null colorizer yields 0 for every cell without reading the source. With caching on,
        /// the array is sized from the source's counts on first use after a reset, and each cell is
        /// computed once. For example, on a 3-by-4 source the first call for (1, 2) reads its value
        /// and stores the color, and later calls return the stored int until the cache is cleared.
        /// </summary>
        public override int GetColor(int rowIndex, int columnIndex)
        {
            if (this.Colorizer == null)
            {
                return 0;
            }

            if (this.isCachingColorsEnabled)
            {
                // initialize colors each time rowCount or columnCount change
                if (this.cachedColors == null)
                {
                    this.cachedColors = new int?[this.source.RowsCount, this.source.ColumnsCount];
                }

                if (!this.cachedColors[rowIndex, columnIndex].HasValue)
                {
                    double value = this.source.GetValue(rowIndex, columnIndex);
                    this.cachedColors[rowIndex, columnIndex] = this.GetColor(value);
                }

                return this.cachedColors[rowIndex, columnIndex].Value;
            }
            else
            {
                double value = this.source.GetValue(rowIndex, columnIndex);
                return this.GetColor(value);
            }
        }

        #endregion

        /// <summary>
        /// Runs when the base class's Items change; giving the new collection to the source keeps
        /// the two in step, and a reset the source raises in response clears the cache through
        /// Source_Reset.
        /// </summary>
        protected override void OnItemsChanged()
        {
            this.source.ItemsSource = this.Items;
        }

        private void RowGroupMemberPropertyChanged()
        {
            this.source.RowGroupMember = this.RowGroupMember;
        }

        private void ColumnGroupMemberPropertyChanged()
        {
            this.source.ColumnGroupMember = this.ColumnGroupMember;
        }

        private void ValueMemberPropertyChanged()
        {
            this.source.ValueMember = this.ValueMember;
        }

        /// <summary>
        /// The old colorizer is unhooked before the new one is hooked, so a replaced colorizer no
        /// longer clears this definition's cache when it changes. The cache is cleared because
        /// every stored color came from the previous colorizer.
        /// </summary>
        private void OnColorizerChanged(HeatMapColorizer oldColorizer)
        {
            if (oldColorizer != null)
            {
                oldColorizer.ColorizerChanged -= this.Colorizer_ColorizerChanged;
            }

            if (this.Colorizer != null)
            {
                this.Colorizer.ColorizerChanged += this.Colorizer_ColorizerChanged;
            }

            this.cachedColors = null;
            this.RaiseReset();
        }

        private void Colorizer_ColorizerChanged(object sender, EventArgs e)
        {
            this.cachedColors = null;
            this.RaiseReset();
        }

        /// <summary>
        /// Relative mode passes the source's current Minimum and Maximum, so one cell's color
        /// depends on the whole data range; absolute mode depends on the value alone.
        /// </summary>
        private int GetColor(double value)
        {
            if (this.Colorizer == null)
            {
                return 0;
            }

            if (this.Colorizer.IsAbsolute)
            {
                return this.Colorizer.GetColorInAbsoluteValues(value);
            }
            else
            {
                return this.Colorizer.GetColorInRelativeValues(value, this.source.Minimum, this.source.Maximum);
            }
        }

        /// <summary>
        /// A source reset can change RowsCount and ColumnsCount, which size the cache array, so the
        /// array is dropped and rebuilt at the next GetColor.
        /// </summary>
        private void Source_Reset(object sender, EventArgs e)
        {
            this.cachedColors = null;
            this.RaiseReset();
        }

        private void Source_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Reset is raised after the cache is updated, on every value change, relative or
            // absolute.

            if (this.Colorizer != null && !this.Colorizer.IsAbsolute)
            {
                // In relative mode one changed value can move Minimum or Maximum and with it every
                // cell's color, so the whole cache is discarded instead of patching a single cell.
                this.cachedColors = null;
                this.RaiseReset();
                return;
            }

            // raise the ColorChanged event
            int newColor = this.GetColor(e.NewValue);

            // In absolute mode only the changed cell's color can differ, so it is written into the
            // cache in place when a cache exists; without one, the next GetColor computes it
            // anyway.
            if (this.cachedColors != null)
            {
                this.cachedColors[e.RowIndex, e.ColumnIndex] = newColor;
            }

            this.RaiseReset();
            // ColorChanged names the single affected cell and its new color so listeners can
            // update just that cell after the reset.
            this.RaiseColorChanged(new ColorChangedEventArgs(e.RowIndex, e.ColumnIndex, newColor));
        }

        private int GetArrayIndex(int rowIndex, int columnIndex)
        {
            return rowIndex * this.ColumnsCount + columnIndex;
        }

        /// <summary>
        /// Makes CategoricalHeatMapItem the item type this definition creates for its Items.
        /// </summary>
        protected override HeatMapDataItem CreateDataItem()
        {
            return new CategoricalHeatMapItem();
        }
    }
}
